#region

using UnityEngine;

#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Size of a banner, given when a banner view is created.
    /// </summary>
    public class AdSize
    {
    }
}
