using UnityEngine;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour
{
    public static AdManager _Instance;
    public bool IsTest;
    public string bannerID = string.Empty;
    // Start is called before the first frame update
    void Start()
    {
        // Assigned in Start, not Awake, so any lookup that runs before this gets null.
        _Instance = this;
        // IsTest replaces whatever bannerID was set in the inspector before the request is made.
        if (IsTest)
        {
            bannerID = "ca-app-pub-3940256099942544/6300978111";

        }
        RequestBanner();

    }
    void RequestBanner()
    {
        // A standard banner at the bottom is created and loaded once each time Start runs.
        BannerView bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder()
            .AddExtra("is_designed_for_families", "false")
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            // Add more you devices as you want
            .TagForChildDirectedTreatment(false)
            //Build is the final property to call when building an AdRequest
            .Build();

        bannerView.LoadAd(request);
    }
}
