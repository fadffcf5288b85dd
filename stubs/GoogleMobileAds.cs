// Stand-in for the Google Mobile Ads plugin, written from what src/ calls. It serves no ad: LoadAd
// logs the ad unit, size and position asked for, and the request's extras, test devices and flag.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new(320, 50);
        readonly int width, height;
        AdSize(int width, int height) => (this.width, this.height) = (width, height);
        public override string ToString() => $"{width}x{height}";
    }

    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";
        readonly Dictionary<string, string> extras = new();
        readonly List<string> testDevices = new();
        bool? childDirected;

        public override string ToString() =>
            $"extras [{string.Join(", ", extras)}], test devices [{string.Join(", ", testDevices)}], child-directed {childDirected}";

        public class Builder
        {
            readonly AdRequest request = new();
            public Builder AddExtra(string key, string value) { request.extras[key] = value; return this; }
            public Builder AddTestDevice(string deviceId) { request.testDevices.Add(deviceId); return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { request.childDirected = tag; return this; }
            public AdRequest Build() => request;
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position) =>
            (this.adUnitId, this.size, this.position) = (adUnitId, size, position);

        public void LoadAd(AdRequest request) => Debug.Log($"BannerView.LoadAd: {adUnitId} {size} at {position}, {request}");
    }
}
