/*
 * Public handlers that load scenes by build index, open store pages, add cash and pause or resume
 * play. They share state through the static ConstantValues.paused flag and Time.timeScale, and
 * every scene-loading handler clears the pause flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Loadinglevels : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Level numbers don't map to build indices by one fixed offset: levels 1 to 5 load indices 2
	/// to 6, and levels 6 to 11 load indices 9 to 14.
	/// </summary>
	public void level1()
	{
		Application.LoadLevel (2);	
		ConstantValues.paused = false;
	}

	public void level2()
	{
		Application.LoadLevel (3);	
		ConstantValues.paused = false;
	}

	public void level3()
	{
		Application.LoadLevel (4);	
		ConstantValues.paused = false;
	}
	public void level4()
	{
		Application.LoadLevel (5);	
		ConstantValues.paused = false;
	}
	public void level5()
	{
		Application.LoadLevel (6);	
		ConstantValues.paused = false;
	}
	public void level6()
	{
		Application.LoadLevel (9);	
		ConstantValues.paused = false;
	}
	public void level7()
	{
		Application.LoadLevel (10);	
		ConstantValues.paused = false;
	}
	public void level8()
	{
		Application.LoadLevel (11);	
		ConstantValues.paused = false;
	}
	public void level9()
	{
		Application.LoadLevel (12);	
		ConstantValues.paused = false;
	}
	public void level10()
	{
		Application.LoadLevel (13);	
		ConstantValues.paused = false;
	}
	public void level11()
	{
		Application.LoadLevel (14);	
		ConstantValues.paused = false;
	}
	
	public void free()
	{
		ConstantValues.paused = false;
		Application.LoadLevel (7);	
	
	}
	public void freem()
	{
		ConstantValues.paused = false;
		Application.LoadLevel (15);	
		
	}
	public void menulevel()
	{
		ConstantValues.paused = false;
		// Unlike the level handlers, this one also restores Time.timeScale, which paused() sets to
		// 0.
		Application.LoadLevel (0);	
		Time.timeScale = 1;
	}
	public void DoubleCash()
	{
		
		ConstantValues.Cash += 2000;
		
	}
	public void gamead()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dubai.desert.safari.two");
	}
	public void gameaddubaidesert()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dubai.desert.safari.drift.race");
	}
	public void gameadot()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.oil.tanker.fuel.transporter");	
	}


	public void resume()
	{
		ConstantValues.paused = false;
		Time.timeScale = 1;


	}
	public void getfreecash()
	{
	}
	public void extramins()
	{
		LevelTimer.prsd = true;
	}
	public void paused()
	{
		
		
		
		// Stores 1 under the PlayerPrefs key "Intestritial", so the value outlives this session.
		PlayerPrefs.SetInt("Intestritial", 1);
		
		ConstantValues.paused = true;
		// A time scale of zero freezes physics and scaled time; resume() and menulevel() set it
		// back to 1.
		Time.timeScale = 0.00f;
		
		
		
		
	}
}
