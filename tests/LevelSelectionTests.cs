/*
 * Checks the level selection scene against the unlocked-level count stored in PlayerPrefs under
 * StaticVariables.LevelPrefs. The level buttons and the play button compare the chosen level with
 * that count: levels up to it open GamePlay, later ones stay on this scene. Loading screens appear
 * at once, while button-driven scene changes are seen after the next frame.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : SceneTests
{
    [Fact]
    public void UnlockedLevelsLoseTheirLocks()
    {
        // With progress 3, Lock1 and Lock3 must be hidden and Lock4 shown; loading must also raise
        // the time scale from 0 to 1.
        PlayerPrefs.SetInt(StaticVariables.LevelPrefs, 3);
        Time.timeScale = 0;
        Load("LevelSelection");
        Assert.False(On("Lock1") || On("Lock3"));
        Assert.True(On("Lock4"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LevelButtonsSetTheLevelAndOpenOnlyUnlockedOnes()
    {
        PlayerPrefs.SetInt(StaticVariables.LevelPrefs, 5);
        // With progress 5, every press records levelId, but only levels 1 to 5 show the loading
        // screen and reach GamePlay one frame later.
        for (int level = 1; level <= 10; level++)
        {
            Load("LevelSelection");
            Host.Press("Level" + level);
            Assert.Equal(level, StaticVariables.levelId);
            Assert.Equal(level <= 5, On("LoadingScreen"));
            Frame();
            Assert.Equal(level <= 5 ? "GamePlay" : "LevelSelection", Engine.SceneName);
        }
    }

    [Fact]
    public void PlayOpensAnUnlockedLevelElseAsksToCompleteThePreviousOne()
    {
        // No progress is stored yet, so level 2 is locked and the notice hides the play, back and
        // video buttons until OK restores them.
        StaticVariables.levelId = 2;
        Load("LevelSelection", "PlayButtonPressed");
        Assert.Equal("LevelSelection", Engine.SceneName);
        Assert.True(On("CompletePreviousLevelToUnlockInst"));
        Assert.False(On("PlayButton") || On("BackButton") || On("WatchVideoButton"));
        Host.Run("CompletePreviousLevelInstOKPressed");
        Assert.False(On("CompletePreviousLevelToUnlockInst"));
        Assert.True(On("PlayButton") && On("BackButton") && On("WatchVideoButton"));
        // Storing progress 2 unlocks the same level, and play then switches scene without a frame
        // being run.
        PlayerPrefs.SetInt(StaticVariables.LevelPrefs, 2);
        Host.Run("PlayButtonPressed");
        Assert.Equal("GamePlay", Engine.SceneName);
    }

    [Fact]
    public void BackShowsLoadingAndOpensCarSelection()
    {
        Load("LevelSelection");
        Host.Press("BackButtonPressed");
        Assert.True(On("LoadingScreen"));
        Frame();
        Assert.Equal("CarSelection", Engine.SceneName);
    }
}
