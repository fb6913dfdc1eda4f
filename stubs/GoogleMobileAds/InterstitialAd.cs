// Stand-in for the ad service's interstitial ad (GoogleMobileAds.Api). There is no ad network
// here: loading marks the ad loaded, and showing it closes it at once.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        private bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Shows nothing and closes at once; a shown ad is no longer loaded.
        /// </summary>
        public void Show()
        {
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the ad; it is no longer loaded.
        /// </summary>
        public void Destroy()
        {
            loaded = false;
        }
    }
}
