/*
 * Runs Heyzap ads for the scene. Start starts the SDK and registers listeners. Each Fetch method
 * requests an ad with tagZ and raises that ad type's gate. Update polls every frame, and once that
 * ad type reports available it shows the ad and lowers the gate, so one fetch gives at most one
 * show. A completed incentivized ad adds a life to the save file and activates EndPanel.
 */
using Facebook.Unity;
using System;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using System.IO;


public class CampAds : MonoBehaviour
{
    private string tagZ;
    private GameObject mainMenu;
    private bool GateInterstitial = false;//gate to only make one add show per call
    private bool GateIncentivizedAd = false;
    private bool GateVideo = false;
    private string incentivizedReport;
    public GameObject EndPanel;

    void Start()
    {
        mainMenu = GameObject.Find("MainMenu");
        HeyzapAds.NetworkCallbackListener networkListener = (network, callback) =>
        {
        };
        HeyzapAds.SetNetworkCallbackListener(networkListener);

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZBannerAd.AdDisplayListener listener = (state, adtag) => {
            if (state.Equals("loaded"))
            {
                var dimensions = new Rect();
                HZBannerAd.GetCurrentBannerDimensions(out dimensions);
                // The banner's dimensions are now set.
            }
        };
        HZBannerAd.SetDisplayListener(listener);
        HZIncentivizedAd.AdDisplayListener incentivizedListener = (state, adtag) => {
            // Any other state string leaves lives and EndPanel unchanged, so only a fully
            // completed incentivized ad grants the reward.
            if (state.Equals("incentivized_result_complete")){
                AddLifesTemporal();
                EndPanel.SetActive(true);
            }
        };
        HZIncentivizedAd.SetDisplayListener(incentivizedListener);
    }
    void Update()
    {
        // If an ad never becomes available, its gate stays raised and this check repeats every
        // frame.
        if (GateInterstitial && HZInterstitialAd.IsAvailable())
        {
            ShowInterstitial();
            GateInterstitial = false;
        }

        if (GateVideo && HZVideoAd.IsAvailable())
        {
            ShowVideo();
            GateVideo = false;
        }

        if (GateIncentivizedAd && HZIncentivizedAd.IsAvailable())
        {
            Showincentivized();
            GateIncentivizedAd = false;
        }
    }

    public void AddLifesTemporal()
    { 
        // The reader is closed before the writer opens the same path. The writer truncates the
        // file, so all four lines are written back afterwards.
        StreamReader sr = new StreamReader(Application.persistentDataPath + "/Data/Save.dards");
        string data = sr.ReadLine();
        string data2 = sr.ReadLine();
        string data3 = sr.ReadLine();
        string data4 = sr.ReadLine();
        sr.Close();
        // The third line holds a prefix and a count joined by '#', for example "L#3", which
        // becomes "L#4". Parts after a second '#' are dropped. Parse throws if the count is not an
        // integer.
        string[] lifesParts = data3.Split('#');
        StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/Data/Save.dards");


        sw.WriteLine(data);
        sw.WriteLine(data2);
        sw.WriteLine(lifesParts[0] + "#" + (Int32.Parse(lifesParts[1]) + 1));
        sw.WriteLine(data4);

        sw.Close();
    }


    public void FetchInterstitial()
    {
        HZInterstitialAd.Fetch(this.tagZ);
        GateInterstitial = true;
    }

    public void FetchVideo()
    {
        HZVideoAd.Fetch(this.tagZ);
        GateVideo = true;
    }

    public void FetchIncentivized()
    {
        HZIncentivizedAd.Fetch(this.tagZ);
        GateIncentivizedAd = true;
    }

    public void ShowInterstitial()
    {
        HZShowOptions showOptions = new HZShowOptions();
        showOptions.Tag = this.tagZ;
        HZInterstitialAd.ShowWithOptions(showOptions);
    }

    public void ShowVideo()
    {
        HZShowOptions showOptions = new HZShowOptions();
        showOptions.Tag = this.tagZ;
        HZVideoAd.ShowWithOptions(showOptions);
    }

    public void Showincentivized()
    {
        HZIncentivizedShowOptions showOptions = new HZIncentivizedShowOptions();
        showOptions.Tag = this.tagZ;
        showOptions.IncentivizedInfo = "test app incentivized info!";
        HZIncentivizedAd.ShowWithOptions(showOptions);
    }

    public void ShowBanner(string pos)
    {
        HZBannerShowOptions showOptions = new HZBannerShowOptions();
        showOptions.Tag = this.tagZ;
        // Any value other than "t" or "b" leaves Position at the options' default.
        if (pos == "t")
        {
            showOptions.Position = HZBannerShowOptions.POSITION_TOP;
        }
        else if (pos == "b")
        {
            showOptions.Position = HZBannerShowOptions.POSITION_BOTTOM;
        }
        HZBannerAd.ShowWithOptions(showOptions);
    }
}
