/*
 * Holds one flag each for custom template, app install and content ads.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;
        public bool AppInstallAd;
        public bool ContentAd;
    }
}
