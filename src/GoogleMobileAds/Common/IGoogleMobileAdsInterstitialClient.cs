/*
 * Wraps a platform interstitial: create by unit id, load a request, check IsLoaded, show it, then
 * destroy it.
 */
#region

using GoogleMobileAds.Api;
using UnityEngine;

#endregion

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
