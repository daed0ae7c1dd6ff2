/*
 * Integrates the Heyzap ad SDK with the main menu. Start registers the network, banner and
 * incentivized listeners and starts the SDK. Each Fetch method requests an ad and raises a gate
 * flag, which Update polls every frame to show the ad once it is available. Finishing an
 * incentivized ad grants one temporary life through the MainMenu component on the "MainMenu"
 * object.
 */
using UnityEngine;
using Heyzap;

public class MainMenuAds : MonoBehaviour
{

    private string tagZ;
    GameObject mainMenu;
    bool GateInterstitial;
    bool GateIncentivizedAd;
    bool GateVideo;
    private string incentivizedReport;

    /// <summary>
    /// These listeners are held in static fields, so every MainMenuAds instance reuses the same
    /// delegate object, and Start creates it only while the field is null.
    /// </summary>
    private static HeyzapAds.NetworkCallbackListener networkCallbackListener;
    private static HZBannerAd.AdDisplayListener bannerDisplayListener;


    // Use this for initialization
    void Start()
    {

        // The incentivized reward later calls GetComponent<MainMenu>() on this object, so the
        // scene needs a GameObject with this exact name.
        mainMenu = GameObject.Find("MainMenu");

        if (networkCallbackListener == null)
            networkCallbackListener = NetworkCallbackReceived;
        HeyzapAds.SetNetworkCallbackListener(networkCallbackListener);

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);


        if (bannerDisplayListener == null)
            bannerDisplayListener = DisplayListener;
        HZBannerAd.SetDisplayListener(bannerDisplayListener);


        // The lambda captures this instance's mainMenu. Only the "incentivized_result_complete"
        // state grants the life, and every other state is ignored.
        HZIncentivizedAd.AdDisplayListener incentivizedListener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                mainMenu.GetComponent<MainMenu>().AddLifesTemporal(1);
            }

        };

        HZIncentivizedAd.SetDisplayListener(incentivizedListener);

    }

    // Update is called once per frame
    void Update()
    {
        // A gate stays true across frames until its ad type reports available, so Update keeps
        // polling. Clearing the flag right after showing means one fetch leads to one show.
        if (GateInterstitial == true)
        {
            if (HZInterstitialAd.IsAvailable())
            {
                ShowInterstitial();
                GateInterstitial = false;
            }
        }

        if (GateVideo == true)
        {
            if (HZVideoAd.IsAvailable())
            {
                ShowVideo();
                GateVideo = false;
            }
        }

        if (GateIncentivizedAd == true)
        {
            if (HZIncentivizedAd.IsAvailable())
            {
                Showincentivized();
                GateIncentivizedAd = false;
            }
        }
    }

    public void FetchInterstitial()
    {
        // The same tagZ is used for the fetch and the later show.
        HZInterstitialAd.Fetch(tagZ);
        GateInterstitial = true;
    }

    public void FetchVideo()
    {
        HZVideoAd.Fetch(tagZ);
        GateVideo = true;
    }

    public void FetchIncentivized()
    {
        HZIncentivizedAd.Fetch(tagZ);
        GateIncentivizedAd = true;
    }

    public void ShowInterstitial()
    {
        HZShowOptions showOptions = new HZShowOptions();
        showOptions.Tag = tagZ;

        HZInterstitialAd.ShowWithOptions(showOptions);

    }


    public void ShowVideo()
    {
        HZShowOptions showOptions = new HZShowOptions();
        showOptions.Tag = tagZ;

        HZVideoAd.ShowWithOptions(showOptions);

    }

    public void Showincentivized()
    {
        HZIncentivizedShowOptions showOptions = new HZIncentivizedShowOptions();
        showOptions.IncentivizedInfo = "test app incentivized info!";
        showOptions.Tag = tagZ;

        HZIncentivizedAd.ShowWithOptions(showOptions);

    }


    public void ShowBanner(string pos)
    {
        HZBannerShowOptions bannerOptions = new HZBannerShowOptions();
        bannerOptions.Tag = tagZ;

        // Only "t" and "b" set a position. Any other string leaves Position at its
        // HZBannerShowOptions default.
        if (pos == "t")
        {
            bannerOptions.Position = HZBannerShowOptions.POSITION_TOP;
        }
        else if (pos == "b")
        {
            bannerOptions.Position = HZBannerShowOptions.POSITION_BOTTOM;
        }

        HZBannerAd.ShowWithOptions(bannerOptions);
    }


    /// <summary>
    /// Network callbacks are registered but have no effect, because the body is empty.
    /// </summary>
    static void NetworkCallbackReceived(string network, string callback)
    {

    }


    private static void DisplayListener(string adState, string adTag)
    {


        // Banner dimensions are read only when the state is "loaded".
        if (adState == "loaded")
        {
            Rect bannerRect = new Rect();
            HZBannerAd.GetCurrentBannerDimensions(out bannerRect);
        }
    }



}
