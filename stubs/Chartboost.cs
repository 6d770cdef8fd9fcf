// Stand-in for the Chartboost SDK, not the SDK: only the members that the ad scripts call. A cache
// request is answered in the engine's next frame; a shown interstitial uses up the cache.
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		static bool cached;

		public static void cacheInterstitial (CBLocation location)
		{
			MonoBehaviour.NextFrame (() => cached = true);
		}

		public static bool hasInterstitial (CBLocation location)
		{
			return cached;
		}

		public static void showInterstitial (CBLocation location)
		{
			cached = false;
			Debug.Log ("Chartboost interstitial shown");
		}

		public static void showRewardedVideo (CBLocation location)
		{
			Debug.Log ("Chartboost rewarded video shown");
		}
	}
}
