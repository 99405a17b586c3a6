// Stand-in of Unity's UI text and of the ad plugins' types (not Unity, not the plugins): names only.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
