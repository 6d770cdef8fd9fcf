/*
 * Each test runs the built program in its own dotnet process with the given arguments, reads all
 * of its standard output and compares it with the exact lines that the host and stubs print. The
 * arguments follow the host's format: an optional level, then one frame per space-separated
 * argument, with commas separating the calls made within one frame. Where the output can differ
 * between runs, the tests use Assert.Matches with alternatives.
 */
using System.Diagnostics;
using Xunit;

// Ads keeps its state in statics, so each test runs the start in a process of its own.
public class AdsTests
{
	/// <summary>
	/// This is what the two start frames print, and every expected output begins with it.
	/// </summary>
	const string Started = "AdMob banner shown at Bottom\nLoading screen hidden\n";

	static string Run (string args)
	{
		// Running the test assembly's own built file through dotnet gives each run fresh statics.
		var start = new ProcessStartInfo ("dotnet", typeof (Ads).Assembly.Location + " " + args) { RedirectStandardOutput = true };
		using (Process process = Process.Start (start)) {
			// Reading to the end before WaitForExit keeps a full output pipe from stalling the
			// child process.
			string output = process.StandardOutput.ReadToEnd ();
			process.WaitForExit ();
			return output;
		}
	}

	[Fact]
	public void StartShowsBannerAndHidesLoadingOnFirstLoad ()
	{
		Assert.Equal (Started, Run (""));
	}

	[Fact]
	public void BannerHidesAndShows ()
	{
		Assert.Equal (Started + "AdMob banner hidden\nhideAdmob\nAdMob banner shown at Bottom\ndisplayAdmob\n", Run ("hideAdmob displayAdmob"));
	}

	[Fact]
	public void InterstitialTriesSlotsThenChartboostThenUnityAds ()
	{
		string s = "showAdMobInterstitial";
		// Three frames of one, three and four calls. Stub loads land only in the next frame, so
		// later calls in the same frame fall through to Chartboost or Unity Ads, or print only
		// their name.
		Assert.Equal (Started
			+ "AdMob interstitial shown\n" + s + "\n"
			+ "AdMob interstitial shown\n" + s + "\nUnity Ads video shown\n" + s + "\n" + s + "\n"
			+ "AdMob interstitial shown\n" + s + "\nAdMob interstitial shown\n" + s + "\nChartboost interstitial shown\n" + s + "\nUnity Ads video shown\n" + s + "\n",
			Run (s + " " + s + "," + s + "," + s + " " + s + "," + s + "," + s + "," + s));
	}

	[Fact]
	public void InterstitialOnlyTellsWhetherAdMobShowed ()
	{
		Assert.Equal (Started + "AdMob interstitial shown\nshowAdMobInterstitialOnly -> True\nUnity Ads video shown\nshowAdMobInterstitialOnly -> False\n",
			Run ("showAdMobInterstitialOnly,showAdMobInterstitialOnly"));
	}

	[Fact]
	public void ChartboostFallsBackToAdMobUntilCached ()
	{
		Assert.Equal (Started + "AdMob interstitial shown\nshowChartboost\nChartboost interstitial shown\nshowChartboostOnly -> True\nshowChartboostOnly -> False\n",
			Run ("showChartboost showChartboostOnly,showChartboostOnly"));
	}

	[Fact]
	public void AllAdsAndIndexPickANetwork ()
	{
		Assert.Matches ("^" + Started + "AdMob interstitial shown\nshowAllAds\ngetShowAdsIndex -> [01]\n$", Run ("showAllAds getShowAdsIndex"));
		Assert.Equal (Started + "showChartboostOnly -> False\nChartboost interstitial shown\nShowAllAdsByIndex\nAdMob interstitial shown\nShowAllAdsByIndex\n",
			Run ("showChartboostOnly ShowAllAdsByIndex:0 ShowAllAdsByIndex:1"));
	}

	[Fact]
	public void ChartboostTestShowsVideoOrInterstitial ()
	{
		Assert.Matches ("^" + Started + "Chartboost (rewarded video|interstitial) shown\nshowChartboostTest\n$", Run ("showChartboostTest"));
	}

	[Fact]
	public void RewardVideoGrantsCoinsOnClose ()
	{
		string v = "ShowAdMobRewardVideoShowAdMobRewardVideoShowAdMobRewardVideo\nAdMob rewarded video shown\nShowAdMobRewardVideo -> True\n";
		// Level 1 reports coins through PlayUI. The second call in a frame returns False because
		// the video is used up. Each finished video adds 5000, so two make 10000.
		Assert.Equal (Started + v + "ShowAdMobRewardVideo -> False\nGet 5000 Coins!\nCoins: 5000\nShowAdMobRewardVideo -> False\n" + v + "Get 5000 Coins!\nCoins: 10000\n",
			Run ("1 ShowAdMobRewardVideo,ShowAdMobRewardVideo ShowAdMobRewardVideo ShowAdMobRewardVideo"));
		Assert.Equal (Started + v + "Get 5000 Coins!\nStore coins: 5000\n", Run ("0 ShowAdMobRewardVideo"));
		// Closing the video before it ends earns nothing, so the next video pays only once.
		Assert.Equal (Started + v + "closeVideo\n" + v + "Get 5000 Coins!\nCoins: 5000\n", Run ("1 ShowAdMobRewardVideo,closeVideo ShowAdMobRewardVideo"));
	}
}
