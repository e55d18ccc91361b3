/*
 * Drives the GamePlay scene through the shared StaticVariables state and checks what the scene
 * shows or sets in response. Each test writes fields before or after Load, advances with Frame,
 * Host.Wait or host commands, then reads back active objects, UI text, component values, captured
 * console output or the scene name. Several tests reload the scene after changing a field so the
 * new value is seen when the scene starts, while fields changed after Load only show up after the
 * next Frame.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The SceneTests constructor runs before each test, so every test starts from level 1, car 0,
/// empty PlayerPrefs and a reachable network.
/// </summary>
public class GamePlayTests : SceneTests
{
    [Fact]
    public void DateProfileShowsTheLevelsDate()
    {
        // Level 3 with date 2 is expected to show Photo2 and the level number as the two-digit
        // text "03".
        StaticVariables.levelId = 3;
        StaticVariables.DateId = 2;
        Load("GamePlay");
        Assert.Equal("Photo2", Find("Photo").GetComponent<Image>().sprite.name);
        Assert.Equal(new[] { "03", "Ethan LucLucas", "27", "Male" }, new[] { "LevelNo", "Name", "Age", "Gender" }.Select(TextOf));
        Assert.Contains("Ethan LucLucas", TextOf("ObjectiveText"));
        // At ParkingCounter 1 the reloaded scene has no objective text, unlike at 0 where it names
        // the date.
        StaticVariables.ParkingCounter = 1;
        Load("GamePlay");
        Assert.Null(TextOf("ObjectiveText"));
    }

    [Fact]
    public void OnlyTheCurrentLevelIsActive()
    {
        StaticVariables.levelId = 4;
        Load("GamePlay");
        // One frame runs before the check, so the levels are compared after the scene's first
        // update, not straight after loading.
        Frame();
        // Compares ten booleans in order, true only where i equals levelId: with 4 that is false,
        // false, false, true, then six false.
        Assert.Equal(Enumerable.Range(1, 10).Select(i => i == 4), Enumerable.Range(1, 10).Select(i => On("Level" + i)));
    }

    [Fact]
    public void OnlyTheCurrentParkingSpotShowsWhileTimeRemains()
    {
        // Spots are listed in ParkingCounter order 0 to 3, so counter 2 selects PickFriend.
        string[] spots = { "GetOutCar", "GetInCar", "PickFriend", "Finish" };
        StaticVariables.CountDownTimer = 10;
        StaticVariables.ParkingCounter = 2;
        Load("GamePlay");
        Frame();
        Assert.Equal(new[] { false, false, true, false }, spots.Select(On));
        // Once the timer reaches 0, every spot must hide on the next frame, the current one
        // included.
        StaticVariables.CountDownTimer = 0;
        Frame();
        Assert.DoesNotContain(true, spots.Select(On));
    }

    [Fact]
    public void CamerasFollowTheAnimationAndWalking()
    {
        Load("GamePlay");
        StaticVariables.isAnimEnable = true;
        StaticVariables.walking = true;
        // While the animation plays, both cameras are expected off whatever walking says.
        Frame();
        Assert.False(On("MainCamera") || On("PlayerCamera"));
        StaticVariables.isAnimEnable = false;
        Frame();
        Assert.True(On("PlayerCamera"));
        Assert.False(On("MainCamera"));
        StaticVariables.walking = false;
        Frame();
        Assert.True(On("MainCamera"));
        Assert.False(On("PlayerCamera"));
    }

    [Fact]
    public void DriveButtonsSetTheSharedInputOfTheChosenCar()
    {
        StaticVariables.CarId = 1;
        Load("GamePlay");
        // CarId 1 makes Car1 the driven car; the test keeps its input component to read the
        // handbrake directly.
        EVP.VehicleStandardInput input = Find("Car1").GetComponent<EVP.VehicleStandardInput>();
        input.handbrakeInput = 1;
        // Pressing accelerate must release the handbrake at once.
        Host.Run("OnButtonDownPressed");
        Assert.Equal(0, input.handbrakeInput);
        // Speed is cleared here and expected back at 1 after one frame, so the held button keeps
        // writing Speed each frame rather than only when pressed.
        StaticVariables.Speed = 0;
        Frame();
        Assert.Equal(1, StaticVariables.Speed);
        Host.Run("OnUpPressed");
        Assert.Equal(0, StaticVariables.Speed);
        Host.Run("OnLeftButtonDownPressed");
        Assert.Equal(-1, StaticVariables.LeftRight);
        Host.Run("OnLeftUpPressed");
        Assert.Equal(0, StaticVariables.LeftRight);
        Host.Run("OnRightButtonDownPressed");
        Assert.Equal(1, StaticVariables.LeftRight);
        Host.Run("OnRightUpPressed");
        Assert.Equal(0, StaticVariables.LeftRight);
        // IsReversing stays false right after the press and turns true only after a frame, then
        // drops as soon as the brake is released.
        Host.Press("OnBrakeButtonDownPressed");
        Assert.False(StaticVariables.IsReversing);
        Frame();
        Assert.True(StaticVariables.IsReversing);
        Host.Run("OnBrakeUpPressed");
        Assert.False(StaticVariables.IsReversing);
        Host.Run("OnButtonDownPressed");
        // Deactivating the Accelerator object while it is held must zero Speed immediately, with
        // no frame run.
        Find("Accelerator").SetActive(false);
        Assert.Equal(0, StaticVariables.Speed);
    }

    [Fact]
    public void HidingTheDriveControlsReleasesAllInputs()
    {
        // Holds accelerate, right and brake, then hides their parent; all three shared inputs must
        // fall back at once.
        Load("GamePlay", "OnButtonDownPressed", "OnRightButtonDownPressed", "OnBrakeButtonDownPressed");
        Find("DriveControls").SetActive(false);
        Assert.Equal(0, StaticVariables.Speed);
        Assert.Equal(0, StaticVariables.LeftRight);
        Assert.False(StaticVariables.IsReversing);
    }

    [Fact]
    public void ResetCarReleasesInputsAndTurnsTheCarAround()
    {
        StaticVariables.CarId = 2;
        Load("GamePlay", "OnButtonDownPressed", "OnLeftButtonDownPressed", "OnBrakeButtonDownPressed");
        Transform car = Find("Car2").transform;
        // Tilts the car to 30 on y and 20 on z; ResetCar must leave it facing y 180 and level on
        // z, within one decimal.
        car.rotation = Quaternion.Euler(0, 30, 20);
        Host.Run("ResetCar");
        Assert.Equal(180, car.eulerAngles.y, 1);
        Assert.Equal(0, car.eulerAngles.z, 1);
        Assert.Equal(0, StaticVariables.Speed);
        Assert.Equal(0, StaticVariables.LeftRight);
        Assert.False(StaticVariables.IsReversing);
    }

    [Theory]
    [InlineData("NextLevelButtonPressed", "CarSelection", "stop the AdMob banner|show the AdMob interstitial, StartApp as fallback")]
    [InlineData("RestartButton", "GamePlay", "show a Chartboost ad")]
    [InlineData("HomeButton", "MainMenu", "stop the AdMob banner|show a Chartboost ad")]
    [InlineData("RestartButtonPause", "GamePlay", "")]
    [InlineData("HomeButtonPause", "MainMenu", "stop the AdMob banner")]
    public void LevelEndAndPauseButtonsShowTheirAdsAndOpenTheirScene(string button, string scene, string ads)
    {
        Load("GamePlay");
        // Only console lines starting with the 11-character prefix "AdNetwork: " count; the prefix
        // is cut off and the rest joined with | in order, so an empty string means no ad line was
        // written.
        string output = Output(() => Host.Run(button));
        Assert.Equal(ads, string.Join("|", output.Split('\n').Where(l => l.StartsWith("AdNetwork: ")).Select(l => l.Substring(11).Trim())));
        Assert.Equal(scene, Engine.SceneName);
    }

    [Fact]
    public void ArrowsFaceTheNextSpotElseHide()
    {
        // Each call reloads with a single spot showing: the player arrow is expected to point at
        // spots 1 and 3 and hide at 0, the car arrow to point at 0 and 2 and hide at 1.
        Assert.Equal(63.4, Yaw(1, "PlayerArrow"), 1);
        Assert.Equal(76.0, Yaw(3, "PlayerArrow"), 1);
        Assert.Equal(-1, Yaw(0, "PlayerArrow"));
        Assert.Equal(45.0, Yaw(0, "CarArrow"), 1);
        Assert.Equal(71.6, Yaw(2, "CarArrow"), 1);
        Assert.Equal(-1, Yaw(1, "CarArrow"));
    }

    // The arrow's yaw while only the given parking spot shows, or -1 when it hides.
    static float Yaw(int spot, string arrow)
    {
        // The timer must be positive, since at 0 no spot shows at all.
        StaticVariables.CountDownTimer = 10;
        StaticVariables.ParkingCounter = spot;
        Load("GamePlay");
        Frame();
        // -1 cannot be mistaken for a real angle, because eulerAngles.y always lies in [0, 360).
        return On(arrow) ? Find(arrow).transform.eulerAngles.y : -1;
    }

    [Fact]
    public void ClockBlinksThreeTimesThenStaysOn()
    {
        Load("GamePlay");
        // Eight checks a second apart, each taken halfway through its second: three on/off blinks,
        // then on from the seventh check onwards.
        foreach (bool on in new[] { true, false, true, false, true, false, true, true })
        {
            Host.Wait(0.5f);
            Assert.Equal(on, On("Clock"));
            Host.Wait(0.5f);
        }
    }

    [Fact]
    public void FadeSetsTheBackgroundsAlphaEachFrame()
    {
        Load("GamePlay");
        Frame();
        Image bg = Find("bg").GetComponent<Image>();
        // Alpha starts at 0.5; changing TransperancyRate to 0.2 must show on the next frame while
        // red stays 1, so only alpha is overwritten.
        Assert.Equal(0.5f, bg.color.a);
        Find("OpacityChange").GetComponent<OpacityChange>().TransperancyRate = 0.2f;
        Frame();
        Assert.Equal(0.2f, bg.color.a);
        Assert.Equal(1f, bg.color.r);
    }

    [Fact]
    public void PlayerTakesThePowerUp()
    {
        Load("GamePlay");
        CustomizablePowerUp powerUp = Find("PowerUp").GetComponent<CustomizablePowerUp>();
        // Uses the trigger's default collider: the power-up is registered in the PowerUpManager
        // singleton, its pickup sound plays, and the object is destroyed, which Unity objects
        // report by testing false.
        string output = Output(() => Host.Run("trigger PowerUpTrigger"));
        Assert.Equal(new[] { powerUp }, Singleton<PowerUpManager>.Instance.PowerUps);
        Assert.Contains("PlayClipAtPoint pickUpSound", output);
        Assert.False(powerUp);
    }

    [Fact]
    public void OnlyThePlayerTakesThePowerUpAndItsSoundIsOptional()
    {
        Load("GamePlay");
        CustomizablePowerUp powerUp = Find("PowerUp").GetComponent<CustomizablePowerUp>();
        // A collider on a new object named Rock does not take the power-up, so it survives and
        // nothing is registered.
        Host.Trigger("PowerUpTrigger", new GameObject("Rock").AddComponent<Collider>());
        Assert.True(powerUp);
        Assert.Empty(Singleton<PowerUpManager>.Instance.PowerUps);
        // With no sound set, pickup still destroys the object but writes no PlayClipAtPoint line.
        powerUp.pickUpSound = null;
        Assert.DoesNotContain("PlayClipAtPoint", Output(() => Host.Trigger("PowerUpTrigger")));
        Assert.False(powerUp);
    }

    [Fact]
    public void PowerUpSpinsAndScalesItsParticles()
    {
        Load("GamePlay");
        Transform powerUp = Find("PowerUp").transform;
        // After one untouched second the z angle is 99; reversing at 45 per second then gives 99
        // minus 45, which is 54, a second later.
        Host.Wait(1);
        Assert.Equal(99, powerUp.eulerAngles.z, 1);
        Host.Press("SetReverse", "true");
        Host.Press("SetRotationSpeed", "45");
        Host.Wait(1);
        Assert.Equal(54, powerUp.eulerAngles.z, 1);
        Assert.Equal(Math.Sqrt(12), Find("Particles").GetComponent<ParticleSystem>().startSize, 3);
    }

    [Fact]
    public void ResetClearsPerLevelStateAndKeepsSelections()
    {
        // Car 2 and level 4 are selections made before Load; the fields set after Load are
        // per-level state that reset must clear.
        StaticVariables.CarId = 2;
        StaticVariables.levelId = 4;
        Load("GamePlay");
        StaticVariables.walking = true;
        StaticVariables.isAnimEnable = true;
        StaticVariables.Speed = 1;
        StaticVariables.LeftRight = -1;
        StaticVariables.IsReversing = true;
        StaticVariables.ParkingCounter = 3;
        // A time scale of 0 must be restored to 1 by reset.
        Time.timeScale = 0;
        Host.Run("reset");
        Assert.False(StaticVariables.IsReversing);
        Assert.False(StaticVariables.walking || StaticVariables.isAnimEnable);
        Assert.Equal(0, StaticVariables.Speed);
        Assert.Equal(0, StaticVariables.LeftRight);
        Assert.Equal(0, StaticVariables.ParkingCounter);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(4, StaticVariables.levelId);
        Assert.Equal(2, StaticVariables.CarId);
    }
}
