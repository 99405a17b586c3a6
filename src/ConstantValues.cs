using UnityEngine;

/// <summary>
/// Values shared between scenes: the pause flag, and the player's cash saved as "Coin".
/// </summary>
public class ConstantValues
{
		/// <summary>
		/// set by the pause button, cleared by resume and by each scene load
		/// </summary>
    public static bool paused;

		/// <summary>
		/// the cash the menu shows, kept in PlayerPrefs under "Coin"
		/// </summary>
    public static int Cash
    {
        get { return PlayerPrefs.GetInt("Coin"); }
        set { PlayerPrefs.SetInt("Coin", value); }
    }
}
