/*
 * Holds constant ad network ids and two game id strings. Ads reads admobRewardId from here, while
 * its banner and interstitial use constants of its own.
 */
using UnityEngine;

public class AdsIds
{
	public const string admobBannerId = "YOUR_ADMOB_BANNER_UNIT_ID";
	public const string admobFullId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	public const string admobRewardId = "YOUR_ADMOB_REWARD_UNIT_ID";

	public const string unityId = "YOUR_UNITY_ADS_GAME_ID";

	public const string chartboostAppId = "YOUR_CHARTBOOST_APP_ID"; 
	public const string chartboostAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";

	public const string game1 = "com.example.arcade.first"; 
	public const string game2 = "com.example.arcade.second";
}
