using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// Runs the countdown, pause, win and timeout screens each frame, and grants one 20 second bonus
/// when prsd is set while ti is 0.
/// </summary>
public class LevelTimer : MonoBehaviour
{

    GameObject player;
		/// <summary>
		///  Assign the Win menu from hierarchy 
		/// </summary>
    public GameObject Winmenu;
		/// <summary>
		///  Assign the Fail Menu from hierarchy 
		/// </summary>
    public GameObject FailMenu;
		/// <summary>
		///  Assign the Pause Menu from hierarchy 
		/// </summary>
    public GameObject Pausemenu;
		/// <summary>
		///  Assign the IAP Add Time Menu from hierarchy 
		/// </summary>
    public GameObject Extraminbut;

		/// <summary>
		/// Assign the Slider/Text which Tell Time Left out of Total Time 
		/// </summary>
    public Text texttime;



		/// <summary>
		/// variable to store initial time
		/// </summary>
		float initialtime;




		/// <summary>
		///  to check whether its for second time that the player got timed out
		/// </summary>
    public static bool fn;
		/// <summary>
		/// Time to Reach Destination
		/// </summary>
    public float time;
		/// <summary>
		/// to check if player has taken bonus already or not
		/// </summary> 
    int ti;


		/// <summary>
		/// to track if player wants to get iAP scren
		/// </summary>
    public static bool prsd;
		/// <summary>
		/// to check if the interstitial has already been requested
		/// </summary>
    private bool adShowing;



    // Use this for initialization
    void Start()
    {		
		// initial variables values
        adShowing = false;
        // timeScale is also reset further down, so a value left at 0 by an earlier scene never
        // carries in.
        Time.timeScale = 1;
        ConstantValues.paused = false;
        fn = false;
			// all pop ups
        Winmenu.SetActive(false);
        FailMenu.SetActive(false);
        Pausemenu.SetActive(false);
        Extraminbut.SetActive(false);

        // all local values
        Time.timeScale = 1;
        CarControll.wn = false;
        fn = false;
        prsd = false;
    }
		/// <summary>
		/// Decrease time at each frame  , checks if its time to be paused, checks if player has won or if its game over
		/// </summary>
    void Update()
    {
		// if pausing makes timeScale 0 and enables paused screen
        if (ConstantValues.paused == true)
        {
            Time.timeScale = 0;
            Pausemenu.SetActive(true);
        }
        // if resume makes timeScale 1
        if (ConstantValues.paused == false)
        {
            Time.timeScale = 1;
            Pausemenu.SetActive(false);
        }
        // find the player every frame
        player = GameObject.FindGameObjectWithTag("Player");
        // This runs before any state check, so while timeScale is 0 deltaTime is 0 and the clock
        // holds.
        time -= Time.deltaTime;
        // every Frame update UI Text of time
        texttime.text = " TIME : " + Mathf.Round(time);
		// This is called before the timeout checks, so a bonus taken this frame lifts time above 0
		// before they run; with time at 0 it becomes 20.
		getfreeseconds();
		// if player reached destination makes time stop and gives win menu 
        if (CarControll.wn)
        {
            Winmenu.SetActive(true);
            Time.timeScale = 0;
        }
		// if player has not taken extra time yet and reached 0
        if (time <= 0 && ti == 0)
        {
            // only show intersctitial once
            if (!adShowing)
            {
                // This only sets a flag in PlayerPrefs that other code reads to show an
                // interstitial, and adShowing limits it to once per scene.
                PlayerPrefs.SetInt("Intestritial", 1);
                adShowing = true;
            }
            // Clamping keeps the shown time from going negative, and adding the bonus then starts
            // from 0.
            time = 0;
			// open fail menu
            FailMenu.SetActive(true);
            // Timescale is left at 1 here so the bonus button can still act through Update; the
            // car is held by making its rigidbody kinematic.
            Extraminbut.SetActive(true);
			// freeze player rigidbody
            player.GetComponent<Rigidbody>().isKinematic = true;
        }
		// if player has already taken extra time and still reached 0
        else if (time <= 0 && ti == 1)
        {
			// only show intersctitial once
            if (!adShowing)
            {
                PlayerPrefs.SetInt("Intestritial", 1);
                adShowing = true;
            }
            time = 0;
            // ti is 1, so this second timeout is final: no bonus button, and the game stops.
            // The coroutine has no effect and, as WaitForSeconds uses scaled time, which is set
            // to 0 below, never ends; this branch runs every frame, so it is started only once.
            if (!fn)
                StartCoroutine(wait());
            fn = true;
            player.GetComponent<Rigidbody>().isKinematic = true;
            FailMenu.SetActive(true);
            Time.timeScale = 0;
        }
    }



    /// <summary>
    /// function that checks the conditions for showing to the player to add 20 more seconds
    /// </summary>
    public void getfreeseconds()
    {
		// if Player clicked watch ad to add 20 seconds and he has not taken that already (ti)
        if (prsd&&ti==0)
        {
			// increment the count 
            ti = 1;
            // Undoes any pause so the extra 20 seconds actually count down.
            Time.timeScale = 1;
            time = time + 20;
            player.GetComponent<Rigidbody>().isKinematic = false;
            Extraminbut.SetActive(false);
            FailMenu.SetActive(false);
        }


    }
	/// <summary>
	/// waits for 5 seconds
	/// </summary>
	/// <returns>The wait.</returns>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
    }




}
