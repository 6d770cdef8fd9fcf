/*
 * Runs the game's ads: a bottom AdMob banner, AdMob interstitials and a rewarded video, with
 * Chartboost and Unity Ads as fallbacks. Start stores the instance in the static ads field and
 * begins all loads, so the show methods need it to have run before they are called. Interstitials
 * rotate through three slots: showing one queues a load into another, and when none is ready the
 * call falls to Chartboost or Unity Ads and rebuilds the third slot. Static state such as rV,
 * showAdsCount and bFirst is shared across instances and read by the random chooser and the
 * first-load handler.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using System;
using ChartboostSDK;

public class Ads : MonoBehaviour
{
	/// <summary>
	/// BANNERID feeds the banner; INTERSID is used by all three interstitial slots.
	/// </summary>
	public const string BANNERID = "YOUR_ADMOB_BANNER_UNIT_ID";
    public const string INTERSID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	//--------------------------------------------------Ads
	public static Ads ads;
	public static bool HasPlayedGame = false;
	public static bool LoadingAdsShowed = false;
	public GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
	public static BannerView _bannerView;
	/// <summary>
	/// The three slots take turns: a slot that was just shown is not reused until the other one
	/// finishes loading.
	/// </summary>
	static InterstitialAd interstitial;
	static InterstitialAd interstitial2;
    static InterstitialAd interstitial0;
	/// <summary>
	/// Static, so only the first AdMob interstitial load event of the process hides the loading
	/// screen.
	/// </summary>
	public static bool bFirst = true;
	/// <summary>
	/// Set by the reward event and cleared by the close handler, which reads it.
	/// </summary>
	bool rewarded;

	/// <summary>
	/// While this is 0, the random pickers force AdMob.
	/// </summary>
	public static int showAdsCount = 0;

	void Start ()
	{
		ads = this;
		showAdmob ();
		loadAdMobInterstitial ();
		loadAdMobRewardVideo ();
	}

	void Update ()
	{
	}

	public void loadAdMobRewardVideo ()
	{
        rewardBasedVideo = RewardBasedVideoAd.Instance;
		// The handler attaches to the shared Instance on every call, so this method should run
		// once; each extra call adds another close and reward handler.
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		AdRequest request = new AdRequest.Builder().Build();
		// The reward unit id comes from AdsIds, not from this class's constants.
		rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
	}

	public void HandleRewardBasedVideoRewarded (object sender, EventArgs args)
	{
		rewarded = true;
	}

	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		// The coins go only to a video watched to its end; one closed early earns nothing.
		if (rewarded) {
			rewarded = false;
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 5000);
			// Level 0 refreshes the store screen; any other level refreshes the play UI instead.
			if (Application.loadedLevel == 0) {
				ShowMessage.msg.showMsg ("Get 5000 Coins!");
				Store.storeScript.UpdateStore();
			} else {
				ShowMessage.msg.showMsg ("Get 5000 Coins!");
				PlayUI.playUIScript.updatePlayData ();
			}
		}
		// Reloads after every close, rewarded or not, so the next ShowAdMobRewardVideo call can
		// find a loaded video.
		AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
	}

	/// <summary>
	/// Returns false and queues no load when nothing is ready; the caller chooses the fallback.
	/// </summary>
	public bool ShowAdMobRewardVideo ()
	{
		if (rewardBasedVideo.IsLoaded ()) {
			Debug.Log ("ShowAdMobRewardVideoShowAdMobRewardVideoShowAdMobRewardVideo");
			rewardBasedVideo.Show ();
			return true;
		}
		return false;

	}

	public void showAdmob ()
	{
		try {

            _bannerView = new BannerView(BANNERID, AdSize.Banner, AdPosition.Bottom);
			AdRequest request = new AdRequest.Builder ().Build ();
			// Load the banner with the request.
			_bannerView.LoadAd (request);
		} catch (Exception ex) {
	
		}
	}

	/// <summary>
	/// Fills the first slot, the only one whose load event runs HandleInterstitialLoaded2.
	/// </summary>
	public void loadAdMobInterstitial ()
	{
        if (interstitial != null)
            interstitial.Destroy ();
        interstitial = new InterstitialAd(INTERSID);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
        // Each reload creates a new InterstitialAd with this handler; the one it replaces is destroyed.
        interstitial.OnAdLoaded += HandleInterstitialLoaded2;
	}

	public void loadAdMobInterstitial2 ()
	{
		if (interstitial2 != null)
			interstitial2.Destroy ();
        interstitial2 = new InterstitialAd (INTERSID);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial2.LoadAd (request);
	}

	/// <summary>
	/// Returns true if any of the three slots is loaded, checked in the order first, second, third.
	/// </summary>
	bool CheckInterstitialLoaded ()
	{
		if (interstitial.IsLoaded ()) {
			return true;
		} else {
			if (interstitial2 != null && interstitial2.IsLoaded ()) {
				return true;
			} else {
                if (interstitial0 != null && interstitial0.IsLoaded())
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
		}
	}

	/// <summary>
	/// Tries the slots in order. Showing the first reloads the second, and showing the second or
	/// third reloads the first. When none is ready, it shows Chartboost if cached, or otherwise
	/// Unity Ads.
	/// </summary>
	public void showAdMobInterstitial ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			loadAdMobInterstitial2 ();
		} else {
			if (interstitial2 != null && interstitial2.IsLoaded ()) {
				interstitial2.Show ();
				loadAdMobInterstitial ();
			} else {
                if (interstitial0 != null && interstitial0.IsLoaded())
                {
                    interstitial0.Show();
                    loadAdMobInterstitial();
                }else{
                    if (Chartboost.hasInterstitial(CBLocation.Default))
                    {
                        Chartboost.showInterstitial(CBLocation.Default);
                        rV = 0;
                    }
                    else
                    {
                        UnityAds.unityads.ShowAds();
                    }
                    // This runs after either fallback: Chartboost is re-cached and the third slot
                    // is rebuilt.
                    Chartboost.cacheInterstitial(CBLocation.Default);
                    if (interstitial0 != null)
                        interstitial0.Destroy();
                    interstitial0 = new InterstitialAd(INTERSID);
                    AdRequest request = new AdRequest.Builder().Build();
                    interstitial0.LoadAd(request);
                }
			}
		}
	}

	public void HandleInterstitialLoaded2 (object sender, EventArgs args)
	{
		if (bFirst) {
			bFirst = false;
			showAdsCount++;
			Loading.loadScript.HideLoadingDeleay ();
		}
	}

	public void HandleInterstitialLoaded (object sender, EventArgs args)
	{

	}

    public static int rV = -1;
    static int show3Ads = -1;
	public void showAllAds ()
	{
		// Random.Range with int bounds excludes the upper one, so rV is 0 (Chartboost) or 1
		// (AdMob).
		rV = UnityEngine.Random.Range (0, 2);
		if (showAdsCount == 0) {
			rV = 1;
		}
		switch (rV) {
		case 0:
			showChartboost ();
			break;
		case 1:
			showAdMobInterstitial ();
			break;	
		default:
			showAdMobInterstitial ();
			break;
		}
		// Counts each call, whether or not an ad actually appeared.
		showAdsCount++;
	}

	/// <summary>
	/// Picks the index the same way showAllAds does, without showing or counting. For example, with
	/// showAdsCount 0 it always returns 1.
	/// </summary>
	public int getShowAdsIndex ()
	{
		rV = UnityEngine.Random.Range (0, 2);
		if (showAdsCount == 0) {
			rV = 1;
		}
		return rV;
	}

	/// <summary>
	/// Any index other than 0, such as 2 or -1, goes to AdMob.
	/// </summary>
	public void ShowAllAdsByIndex (int index)
	{
		switch (index) {
		case 0:
			showChartboost ();
			break;
		case 1:
			showAdMobInterstitial ();
			break;	
		default:
			showAdMobInterstitial ();
			break;
		}
	}

	public void showChartboostTest ()
	{
		// An even chance of a rewarded video or an interstitial, shown without checking whether
		// one is cached.
		int ra = UnityEngine.Random.Range (0, 2);
		if (ra == 1)
			Chartboost.showRewardedVideo (CBLocation.Default);
		else
			Chartboost.showInterstitial (CBLocation.Default);
	}

	public void showChartboost ()
	{
		// Starts an AdMob load if no slot is ready, so the fallback below has something to use
		// later.
		if (!CheckInterstitialLoaded ()) {
			loadAdMobInterstitial ();
		}
		if (!Chartboost.hasInterstitial (CBLocation.Default)) {
			// Records that AdMob was used, since Chartboost had nothing cached.
			rV = 1;
			showAdMobInterstitial ();
		} else {
			Chartboost.showInterstitial (CBLocation.Default);
		}
			
		Chartboost.cacheInterstitial (CBLocation.Default);
	}

	/// <summary>
	/// Never falls to Chartboost. It returns true only when an AdMob slot was shown. Otherwise it
	/// rebuilds the third slot, shows Unity Ads and returns false.
	/// </summary>
	public bool showAdMobInterstitialOnly ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			loadAdMobInterstitial2 ();
			return true;
		} else {
			if (interstitial2 != null && interstitial2.IsLoaded ()) {
				interstitial2.Show ();
				loadAdMobInterstitial ();
				return true;
			} else {
                if (interstitial0 != null && interstitial0.IsLoaded())
                {
                    interstitial0.Show();
                    loadAdMobInterstitial();
                    return true;
                }else{
                    if (interstitial0 != null)
                        interstitial0.Destroy();
                    interstitial0 = new InterstitialAd(INTERSID);
                    AdRequest request = new AdRequest.Builder().Build();
                    interstitial0.LoadAd(request);
                }
			}
		}
		UnityAds.unityads.ShowAds ();
		return false;
	}

	/// <summary>
	/// Has no fallback: it returns true only if a cached Chartboost interstitial was shown.
	/// </summary>
	public bool showChartboostOnly ()
	{
		bool shown = false;
		if (!CheckInterstitialLoaded ()) {
			loadAdMobInterstitial ();
		}
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			Chartboost.showInterstitial (CBLocation.Default);
			shown = true;
		} 
			
		Chartboost.cacheInterstitial (CBLocation.Default);
		return shown;
	}


	/// <summary>
	/// Shows or hides the banner created by showAdmob.
	/// </summary>
	public void displayAdmob ()
	{
		_bannerView.Show ();
	}

	public void hideAdmob ()
	{
		_bannerView.Hide ();
	}
}
