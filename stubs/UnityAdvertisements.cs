// Stand-in for Unity Ads, not the service: only the members that the game calls. A video is ready
// in the engine's next frame after Initialize and again after each Show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static void Initialize (string gameId)
		{
			MonoBehaviour.NextFrame (() => ready = true);
		}

		public static bool IsReady ()
		{
			return ready;
		}

		public static void Show ()
		{
			ready = false;
			Debug.Log ("Unity Ads video shown");
			MonoBehaviour.NextFrame (() => ready = true);
		}
	}
}
