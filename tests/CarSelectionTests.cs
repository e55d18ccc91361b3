using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class CarSelectionTests : SceneTests
{
    public CarSelectionTests()
    {
        // xUnit makes a new instance for each test, so car 0's ownership flag (1) is saved before
        // every test.
        PlayerPrefs.SetInt(StaticVariables.CarPrefs + 0, 1);
    }

    [Fact]
    public void BrowsingShowsOneCarWithItsLockAndPrice()
    {
        // Three forward presses here and a fourth below move CarId from 0 to 4, the last car;
        // there the forward sprite hides and the price comes from PriceTagsValue[4] = 1200.
        Load("CarSelection", "ForWardButton", "ForWardButton", "ForWardButton");
        Assert.True(On("ForwardButtonSprite"));
        Host.Run("ForWardButton");
        Assert.Equal(4, StaticVariables.CarId);
        Assert.True(On("Car4"));
        Assert.False(On("Car3"));
        Assert.False(On("ForwardButtonSprite"));
        Assert.True(On("BackWardButtonSprite") && On("LockImage") && On("PriceTag") && On("UnlockButton"));
        Assert.Equal("1200", TextOf("PriceText"));
        Assert.Equal(1200, StaticVariables.CarPrice);
        // Forward then back returns to car 0, which is owned, so no lock, price tag or unlock
        // button shows and the price text is "0".
        Load("CarSelection", "ForWardButton", "BackWardButton");
        Assert.Equal(0, StaticVariables.CarId);
        Assert.True(On("Car0") && On("ForwardButtonSprite"));
        Assert.False(On("Car1") || On("BackWardButtonSprite") || On("LockImage") || On("PriceTag") || On("UnlockButton"));
        Assert.Equal("0", TextOf("PriceText"));
    }

    [Fact]
    public void BuyingACarTakesItsPrice()
    {
        // Buying car 1 takes its price of 300: 500 - 300 = 200 left, and car 1's flag is saved as
        // 1.
        PlayerPrefs.SetInt(StaticVariables.Cash, 500);
        Load("CarSelection", "ForWardButton", "UnlockButtonPress");
        Assert.Equal(200, PlayerPrefs.GetInt(StaticVariables.Cash));
        Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.CarPrefs + 1));
        Assert.False(On("LockImage") || On("PriceTag") || On("UnlockButton"));
    }

    [Fact]
    public void BuyingWithTooLittleCashShowsNotEnoughCash()
    {
        // 299 is one less than car 1's price of 300, so no cash is taken, the car stays locked and
        // the notice replaces the selection buttons until its OK button is pressed.
        PlayerPrefs.SetInt(StaticVariables.Cash, 299);
        Load("CarSelection", "ForWardButton", "UnlockButtonPress");
        Assert.Equal(299, PlayerPrefs.GetInt(StaticVariables.Cash));
        Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.CarPrefs + 1));
        Assert.True(On("NotEnoughCashScreen"));
        Assert.False(On("CarSelectionButtons"));
        Host.Run("UnlockOkButton");
        Assert.False(On("NotEnoughCashScreen"));
        Assert.True(On("CarSelectionButtons"));
    }

    [Fact]
    public void SelectingAnOwnedCarOpensLevelSelectionAndBackOpensMainMenu()
    {
        // Car 0 is owned, so Select loads LevelSelection; the load happens at the end of the frame
        // that Host.Run runs, so SceneName has changed by the time of the assert.
        Load("CarSelection", "SelectButton");
        Assert.Equal("LevelSelection", Engine.SceneName);
        Load("CarSelection", "BackButton");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void SelectingALockedCarShowsTheLockedScreen()
    {
        // Car 1 is not owned, so the scene stays and the locked screen replaces the selection
        // buttons.
        Load("CarSelection", "ForWardButton", "SelectButton");
        Assert.Equal("CarSelection", Engine.SceneName);
        Assert.True(On("CarLockedScreen"));
        Assert.False(On("CarSelectionButtons"));
        Host.Run("CharacterLockOkButton");
        Assert.False(On("CarLockedScreen"));
        Assert.True(On("CarSelectionButtons"));
    }

    [Fact]
    public void WatchingAVideoOnlineGivesCash()
    {
        StaticVariables.NetConnected = true;
        // With the net flagged as connected, the button shows a rewarded video ad and adds 100
        // cash: 50 + 100 = 150.
        PlayerPrefs.SetInt(StaticVariables.Cash, 50);
        Load("CarSelection");
        Assert.Contains("rewarded video ad", Output(() => Host.Run("InternetCheckButton")));
        Assert.Equal(150, PlayerPrefs.GetInt(StaticVariables.Cash));
    }

    [Fact]
    public void WatchingAVideoOfflineShowsTheNoConnectionNotice()
    {
        // Reachability is set to NotReachable while NetConnected is true; the not-enough-cash
        // notice is switched on first to check that the no-connection notice hides it.
        Application.internetReachability = NetworkReachability.NotReachable;
        StaticVariables.NetConnected = true;
        Load("CarSelection");
        Find("InstNotEnoughCash").SetActive(true);
        Host.Run("InternetCheckButton");
        Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.Cash));
        Assert.True(On("InstNoConnection"));
        Assert.False(On("PlayButton") || On("BackButton") || On("InstNotEnoughCash"));
        Host.Run("NoConnectionInstOKPressed");
        Assert.False(On("InstNoConnection"));
        Assert.True(On("PlayButton") && On("BackButton") && On("UpperWatchVideoButton"));
        // The same button on the level select, where the host has destroyed the not-enough-cash
        // notice, still shows the no-connection notice.
        Load("LevelSelection", "InternetCheckButton");
        Assert.True(On("InstNoConnection"));
    }

    [Fact]
    public void GetHtmlFromUriGivesThePageStartOrNothing()
    {
        // Listening on port 0 lets the system pick a free port; the listener is stopped so that
        // HttpListener can serve on that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        HttpListener server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        Task answer = Task.Run(() =>
        {
            HttpListenerContext context = server.GetContext();
            // The page is 100 characters, 60 a then 40 b, and the test expects only the first 80
            // back.
            context.Response.OutputStream.Write(Encoding.ASCII.GetBytes(new string('a', 60) + new string('b', 40)));
            context.Response.Close();
        });
        Load("CarSelection");
        Assert.Equal(new string('a', 60) + new string('b', 20), Host.Press("GetHtmlFromUri", url));
        // Waiting makes sure the response was sent before the server stops; the second call then
        // finds no server and is expected to give "".
        answer.Wait();
        server.Stop();
        Assert.Equal("", Host.Press("GetHtmlFromUri", url));
    }

    [Fact]
    public void DisplayCarsAndWheelsTurnEachFrame()
    {
        Load("CarSelection");
        // 0.1 s is 3 frames; the asserts expect 3 degrees of turn on the car and 45 on its wheel,
        // 1 and 15 degrees a frame, to one decimal place.
        Host.Wait(0.1f);
        Assert.Equal(3, Find("Car0").transform.eulerAngles.y, 1);
        Assert.Equal(45, Find("Car0").transform.GetChild(0).eulerAngles.x, 1);
    }

    [Fact]
    public void CharacterPriceFollowsTheCharacter()
    {
        Load("CarSelection");
        // Each character id 1 to 6 is set directly and one frame is run so the price follows it:
        // (id + 1) * 100, e.g. id 3 gives "PRICE: 400 $".
        for (int id = 1; id <= 6; id++)
        {
            StaticVariables.CharachterId = id;
            Frame();
            Assert.Equal("PRICE: " + (id + 1) * 100 + " $", TextOf("Price"));
            Assert.Equal((id + 1) * 100, StaticVariables.CharacterPrice);
        }
    }
}
