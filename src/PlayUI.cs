using UnityEngine;

/// <summary>
/// The play screen of the other levels; it shows the saved coins.
/// </summary>
public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;

	void Start ()
	{
		playUIScript = this;
	}

	public void updatePlayData ()
	{
		Debug.Log ("Coins: " + PlayerPrefs.GetInt ("Coins"));
	}
}
