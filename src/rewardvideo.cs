/*
 * Works with the shared RewardBasedVideoAd singleton. Start subscribes the handlers,
 * Clickonrewardreqest starts a load, and Clickonrewardshow plays the video if it has loaded. The
 * rewarded callback adds 10 to coin.Coin and saves it, and the other handlers only log. If show is
 * pressed before a load completes, it only prints that the ad is not ready.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class rewardvideo : MonoBehaviour
{
    /// <summary>
    /// The instance is the same for every rewardvideo component and is assigned in Start. Request
    /// or show calls made before Start would find it null.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;
    public void Update()
        {

        }

    /// <summary>
    /// Set when a load is requested, cleared on show or reward.
    /// </summary>
    private bool mehetahirdetes;
    public void Clickonrewardreqest()
    {
        mehetahirdetes = true;
        Debug.Log(mehetahirdetes);
        RequestRewardBasedVideo();
    }

    public void Clickonrewardshow()
    {
        ShowRewardBasedVideo();
    }

    private void RequestRewardBasedVideo()
    {
        string ad = "ca-app-pub-0000000000000000/0000000000";
        AdRequest request = new AdRequest.Builder().Build();
        // The load runs asynchronously. Its outcome arrives through OnAdLoaded or
        // OnAdFailedToLoad, not when this call returns.
        rewardBasedVideo.LoadAd(request, ad);
    }

    private void ShowRewardBasedVideo()
    {
        // Checking IsLoaded makes a press before the load finishes do nothing but log a line.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            mehetahirdetes = false;
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet");
        }
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    
    /// <summary>
    /// This runs when the user earns the reward. It writes the total to the same "coin" key that
    /// coin.cs uses, so pickups and rewards share one saved count.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        mehetahirdetes = false;
        // For example, with coin.Coin at 5, one reward makes it 15 and saves 15.
        coin.Coin += 10;
        PlayerPrefs.SetInt("coin", coin.Coin);

        mehetahirdetes = false;
        Debug.Log(mehetahirdetes);

    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    public void OnDestroy()
    {
        // Every handler is removed, whether or not a request is pending.
        rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        // Removal passes the same method groups used in Start, and C# compares such delegates as
        // equal, so each one is detached.
        rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
    }

   
    /// <summary>
    /// Every Start adds all seven handlers to the shared singleton; OnDestroy removes them.
    /// </summary>
    public void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
       
    }
}
