using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void FirstRunSetsOnlyMissingProgress()
    {
        PlayerPrefs.SetInt(StaticVariables.Cash, 250);
        Time.timeScale = 0;
        Engine.BuildScene = name => new GameObject("PlayerPrf").AddComponent<PlayerPrf>();
        Engine.Load("MainMenu");
        Engine.Frame(1f / 30);
        Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
        Assert.Equal(250, PlayerPrefs.GetInt(StaticVariables.Cash));
        Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.CarPrefs + 0));
        Assert.True(PlayerPrefs.HasKey(StaticVariables.CarPrefs + 4));
        Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.CarPrefs + 4));
        Assert.Equal(1, Time.timeScale);
    }
}
