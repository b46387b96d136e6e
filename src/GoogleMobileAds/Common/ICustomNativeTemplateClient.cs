using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // The basic interface for a native ad client implementation; the corresponding class ensures the
    // various implementations that can be used on a platform are equivalent (i.e. Mono, iOS, Android).
    public interface ICustomNativeTemplateClient
    {
        // Returns the template id of this Custom Template Ad.
        string GetTemplateId();

        // Returns the asset with the given key, containing image data as bytes.
        byte[] GetImageByteArray(string key);

        // Returns the asset names of the custom native ad.
        List<string> GetAvailableAssetNames();

        // Returns the asset with the given key, containing text data.
        string GetText(string key);

        // Performs a click of the asset with the given key.
        void PerformClick(string assetName);

        // Notifies the ad that it has been clicked.
        void RecordImpression();
    }
}
