#region

using UnityEngine;

#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Request that a banner or interstitial client loads an ad with.
    /// </summary>
    public class AdRequest
    {
    }
}
