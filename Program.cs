// The host's part of the engine: builds the scene, runs Start and the networks' first answers,
// then a frame for each argument, calling the Ads methods named there as the game's buttons would
// (closeVideo: the player closes a playing rewarded video).
// dotnet run -- [level] call[,call...] ...
using System;
using System.Linq;
using UnityEngine;

int level = 0;
bool hasLevel = args.Length > 0 && int.TryParse (args[0], out level);
Application.loadedLevel = level;
new Ads ();
new UnityAds ();
new Loading ();
new ShowMessage ();
new Store ();
new PlayUI ();
MonoBehaviour.RunFrame (null);
MonoBehaviour.RunFrame (null);
foreach (string arg in args.Skip (hasLevel ? 1 : 0)) {
	MonoBehaviour.RunFrame (() => {
		foreach (string call in arg.Split (',')) {
			// The player's close button on a rewarded video that is still playing.
			if (call == "closeVideo") {
				GoogleMobileAds.Api.RewardBasedVideoAd.Instance.Close ();
				Console.WriteLine (call);
				continue;
			}
			string[] parts = call.Split (':');
			var method = typeof (Ads).GetMethod (parts[0]);
			if (method == null) {
				Console.WriteLine ("No such call: " + parts[0]);
				continue;
			}
			object value = method.Invoke (Ads.ads, parts.Skip (1).Select (n => (object) int.Parse (n)).ToArray ());
			Console.WriteLine (parts[0] + (method.ReturnType == typeof (void) ? "" : " -> " + value));
		}
	});
}
// One more frame, for the answers to the last calls.
MonoBehaviour.RunFrame (null);
