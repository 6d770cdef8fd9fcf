using UnityEngine;

/// <summary>
/// The loading screen, up from the start until the first interstitial has loaded.
/// </summary>
public class Loading : MonoBehaviour
{
	public static Loading loadScript;

	void Start ()
	{
		loadScript = this;
	}

	public void HideLoadingDeleay ()
	{
		Debug.Log ("Loading screen hidden");
	}
}
