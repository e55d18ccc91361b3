/*
 * Handles a watch-video reward button and the panel shown when there is no connection.
 * InternetCheckButton grants the reward only when both the current reachability check and
 * NetConnected from the main menu are true. Otherwise it shows the no-connection panel and hides
 * other buttons. NoConnectionInstOKPressed brings the buttons back.
 */
using UnityEngine;
using System.Net;
using System.IO;


public class NetworkCheck : MonoBehaviour {

    public GameObject InstNoConnection, PlayButton, BackButton, InstNotEnoughCash,UpperWatchVideoButton;

    /// <summary>
    /// Makes a blocking request and returns up to the first 80 characters of the body from a single
    /// Read call. It returns an empty string for a status outside 200 to 298 or for any exception.
    /// </summary>
    public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                    {
                        char[] cs = new char[80];
                        int count = sr.Read(cs, 0, cs.Length);
                        for (int i = 0; i < count; i++)
                        {
                            html += cs[i];
                        }
                    }
                }
            }
        }
        catch
        {
            return string.Empty;
        }
        return html;
    }



    public bool InternetCheck()
    {
        bool internetPossiblyAvailable;
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            internetPossiblyAvailable = true;
        else
        {
            internetPossiblyAvailable = false;
        }
        return internetPossiblyAvailable;
    }



    public void InternetCheckButton()
    {
        if(InternetCheck() && StaticVariables.NetConnected)
        {
            Debug.Log("Connected!");
            
            AdNetwork.ShowUnityRewardedVideoAdd();
            // Adds 100 to the saved cash as soon as the ad call returns, so 250 becomes 350.
            PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) + 100);
        }
        else
        {
            InstNoConnection.SetActive(true);
            PlayButton.SetActive(false);
            BackButton.SetActive(false);
            // Not every screen assigns this panel, so it is null-checked, unlike the other fields.
            if (InstNotEnoughCash != null)
                InstNotEnoughCash.SetActive(false);
        }
    }
    public void NoConnectionInstOKPressed()
    {
        // This button is turned back on here even though the failure path never hides it.
        UpperWatchVideoButton.SetActive(true);
        PlayButton.SetActive(true);
        BackButton.SetActive(true);
        InstNoConnection.SetActive(false);
    }
}
