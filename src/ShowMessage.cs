using UnityEngine;

/// <summary>
/// Shows a message to the player.
/// </summary>
public class ShowMessage : MonoBehaviour
{
	public static ShowMessage msg;

	void Start ()
	{
		msg = this;
	}

	public void showMsg (string text)
	{
		Debug.Log (text);
	}
}
