/*
 * Checks the splash and main menu scenes. The splash writes ad setup lines, keeps the screen awake
 * and moves to MainMenu after a short delay; the main menu fills in missing PlayerPrefs progress,
 * records internet reachability in StaticVariables.NetConnected, and routes its buttons to an ad,
 * a scene or a store link. Ad and link actions are checked through console text captured by
 * Output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTests
{
    [Fact]
    public void SplashLoadsAdsKeepsTheScreenAwakeThenOpensMainMenu()
    {
        Screen.sleepTimeout = 0;
        string output = Output(() => Load("Splash"));
        Assert.Contains("load the ad networks", output);
        Assert.Contains("stop the AdMob banner", output);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // The scene is still Splash after 1.4 seconds and MainMenu 0.1 seconds later, so the
        // switch falls after 1.4 and by 1.5 seconds.
        Host.Wait(1.4f);
        Assert.Equal("Splash", Engine.SceneName);
        Host.Wait(0.1f);
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void FirstRunSetsOnlyMissingProgress()
    {
        // Cash and car 2 are set beforehand and must survive; level progress becomes 1, car 0 is
        // unlocked, and the remaining cars are written as 0, which HasKey on car 4 confirms.
        PlayerPrefs.SetInt(StaticVariables.Cash, 250);
        PlayerPrefs.SetInt(StaticVariables.CarPrefs + 2, 1);
        Time.timeScale = 0;
        Load("MainMenu");
        Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
        Assert.Equal(250, PlayerPrefs.GetInt(StaticVariables.Cash));
        Assert.Equal(new[] { 1, 0, 1, 0, 0 }, new[] { 0, 1, 2, 3, 4 }.Select(i => PlayerPrefs.GetInt(StaticVariables.CarPrefs + i)));
        Assert.True(PlayerPrefs.HasKey(StaticVariables.CarPrefs + 4));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void InternetCheckFollowsReachability()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Load("MainMenu");
        Assert.False(StaticVariables.NetConnected);
        // Carrier data counts as connected, not only a local network.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Load("MainMenu");
        Assert.True(StaticVariables.NetConnected);
    }

    [Fact]
    public void PlayShowsAVideoAdThenOpensCarSelection()
    {
        Load("MainMenu");
        Assert.Contains("show a Unity video ad", Output(() => Host.Run("PlayButtonPressed")));
        Assert.Equal("CarSelection", Engine.SceneName);
    }

    [Fact]
    public void RateUsAndMoreAppsOpenTheStorePages()
    {
        string output = Output(() => Load("MainMenu", "RateusButton", "MoreAppsButton"));
        Assert.Contains("OpenURL " + AdNetwork.rateUsLink(), output);
        Assert.Contains("OpenURL " + AdNetwork.moreAppsLink(), output);
    }
}
