/*
 * Wraps a platform banner behind create, load, show, hide and destroy calls; CreateBannerView
 * takes the unit id, AdSize and AdPosition.
 */
#region

using GoogleMobileAds.Api;
using UnityEngine;

#endregion

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
