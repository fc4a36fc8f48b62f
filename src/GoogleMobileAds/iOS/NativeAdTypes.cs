using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    // This structure is used to decide what native formats an ad loader can
    // load.
    public struct NativeAdTypes
    {
        // Represents a custom template ad type.
        public bool CustomTemplateAd;

        // Represents a native ad format represented as an app install ad type.
        public bool AppInstallAd;

        // Represents a native ad format represented as a content ad type.
        public bool ContentAd;
    }
}
