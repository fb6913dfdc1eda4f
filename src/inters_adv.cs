/*
 * Requests one interstitial ad from Google Mobile Ads when the scene starts. It shows the ad on
 * request once the ad has loaded, and loads the Start scene when the player closes it.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class inters_adv : MonoBehaviour
{


    private InterstitialAd interstitial;


    void Start()
    {

        RequestInterstitial();

    }

    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        interstitial = new InterstitialAd(adUnitId);
        
        interstitial.OnAdClosed += HandleOnAdClosed;
        
        AdRequest request = new AdRequest.Builder().Build();
  
        interstitial.LoadAd(request);
    }


   

    public void showInterstitialAd()
    {
        // A call made before loading finishes does nothing, and nothing retries it.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
   
      public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        // Leaving this scene destroys this object, so OnDestroy then releases the ad.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Start");
    }

    // Each load of the scene requests a new ad, so this one is released with the scene.
    void OnDestroy()
    {
        interstitial.OnAdClosed -= HandleOnAdClosed;
        interstitial.Destroy();
    }


}
