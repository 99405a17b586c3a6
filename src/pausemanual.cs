using UnityEngine;

/// <summary>
/// Pause handling for scenes without the timer; the first pause sets the interstitial flag once.
/// </summary>
public class pausemanual : MonoBehaviour
{
		/// <summary>
		/// pause menu
		/// </summary>
    public GameObject Pausemenu;
    // if intestritial added
    bool iss;
    // Use this for initialization
    void Start()
    {
        iss = false;
        ConstantValues.paused = false;
        CarControll.wn = false;
        LevelTimer.fn = false;
    }

    // Update is called once per frame
    void Update()
    {
			// if user paused the game (copy of other paused script)
        if (ConstantValues.paused == true)
        {
            Time.timeScale = 0;
            if (!iss)
            {
                // iss limits this to the first pause in the scene, and later pauses do not set it
                // again.
                PlayerPrefs.SetInt("Intestritial", 1);
                iss = true;
            }
            Pausemenu.SetActive(true);
        }
			// resume game
        if (ConstantValues.paused == false)
        {
            Time.timeScale = 1;
            Pausemenu.SetActive(false);
        }
    }


}
