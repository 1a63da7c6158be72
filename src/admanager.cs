/*
 * Loads one interstitial ad when the scene starts. It shows the ad three seconds after
 * movement.gameiscompletad or movement.ad turns true. hasShownAdOneTime is set before the show is
 * scheduled, so each instance shows at most one ad.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class admanager : MonoBehaviour
{
	float timer = 0f;
	bool hasShownAdOneTime = false;
    private InterstitialAd interstitial;

    private void Start()
	{
		RequestInterstitialAds();
	}


	// Update is called once per frame
	void Update()
	{
		if (movement.gameiscompletad && !hasShownAdOneTime)
		{
			hasShownAdOneTime = true;
			// Invoke finds the method by its name string, so renaming showInterstitialAd breaks
			// this call without a compile error.
			Invoke("showInterstitialAd",3);
		}

		if (movement.ad && !hasShownAdOneTime)
		{
			hasShownAdOneTime = true;
			Invoke("showInterstitialAd", 3);
		}
		
	}

    public void showInterstitialAd()
    {
		
        // If the ad has not finished loading when the delay ends, nothing is shown and no new
        // request is made.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
			Debug.Log("SHOW AD XXX");
		}

    }


    private void RequestInterstitialAds()
    {
		string AdUnitId = "ca-app-pub-0000000000000000/0000000000";
        this.interstitial = new InterstitialAd(AdUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.OnAdClosed += Interstitial_OnAdClosed;
        this.interstitial.LoadAd(request);
		Debug.Log("AD LOADED XXX");


	}

    private void Interstitial_OnAdClosed(object sender, EventArgs e)
    {

    }

    // Each scene's admanager requests its own interstitial, so it releases it when the scene goes.
    private void OnDestroy()
    {
        this.interstitial.OnAdClosed -= Interstitial_OnAdClosed;
        this.interstitial.Destroy();
    }
}
