// Stand-in for the Google Mobile Ads plug-in (AdMob), not the SDK: only the members that the ad
// scripts call. A request is answered in the engine's next frame; a shown ad is used up.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public enum AdSize { Banner }

	public enum AdPosition { Bottom }

	public class BannerView
	{
		AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			this.position = position;
		}

		public void LoadAd (AdRequest request)
		{
			MonoBehaviour.NextFrame (Show);
		}

		public void Show ()
		{
			Debug.Log ("AdMob banner shown at " + position);
		}

		public void Hide ()
		{
			Debug.Log ("AdMob banner hidden");
		}
	}

	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			MonoBehaviour.NextFrame (() => {
				loaded = true;
				if (OnAdLoaded != null)
					OnAdLoaded (this, EventArgs.Empty);
			});
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			loaded = false;
			Debug.Log ("AdMob interstitial shown");
		}

		// Releases the ad: its handlers are dropped, so a load that lands later calls none.
		public void Destroy ()
		{
			OnAdLoaded = null;
		}
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd ();
		bool loaded;
		bool playing;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdRewarded;

		public void LoadAd (AdRequest request, string adUnitId)
		{
			MonoBehaviour.NextFrame (() => loaded = true);
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		// The video plays to its end in the next frame, earns the reward, and the player closes it.
		public void Show ()
		{
			loaded = false;
			playing = true;
			Debug.Log ("AdMob rewarded video shown");
			MonoBehaviour.NextFrame (() => {
				if (playing && OnAdRewarded != null)
					OnAdRewarded (this, EventArgs.Empty);
				Close ();
			});
		}

		// The player's close button; before the end it closes the video with no reward.
		public void Close ()
		{
			if (playing) {
				playing = false;
				if (OnAdClosed != null)
					OnAdClosed (this, EventArgs.Empty);
			}
		}
	}
}
