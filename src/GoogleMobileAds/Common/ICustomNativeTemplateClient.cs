using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal to its assembly. Image assets come back as raw bytes for the caller to decode;
    /// assets are looked up by key.
    /// </summary>
    interface ICustomNativeTemplateClient
    {
        // Get the templateId associated with this ad.
        string GetTemplateId();

        // Get the image asset with the respective key.
        byte[] GetImageByteArray(string key);

        // Get the available asset names.
        List<string> GetAvailableAssetNames();

        // Get the text with the respective key.
        string GetText(string key);

        // Perform a click on the asset element.
        void PerformClick(string assetName);

        // Record impression.
        void RecordImpression();
    }
}
