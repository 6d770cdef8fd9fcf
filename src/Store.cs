using UnityEngine;

/// <summary>
/// The store screen of level 0; it shows the saved coins.
/// </summary>
public class Store : MonoBehaviour
{
	public static Store storeScript;

	void Start ()
	{
		storeScript = this;
	}

	public void UpdateStore ()
	{
		Debug.Log ("Store coins: " + PlayerPrefs.GetInt ("Coins"));
	}
}
