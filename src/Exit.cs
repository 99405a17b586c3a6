/*
 * Shows and hides an exit confirmation menu and quits the application on confirm; opening it also
 * stores 1 in PlayerPrefs.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
	public GameObject exitmenu;

	private void Start()
	{
		this.exitmenu.SetActive(false);
	}

	private void Update()
	{
	}

	public void exitpress()
	{
		this.exitmenu.SetActive(true);
		PlayerPrefs.SetInt("Intestritial", 1);
		Debug.Log(string.Empty);
	}

	public void quit()
	{
		Application.Quit();
	}

	public void No()
	{
		this.exitmenu.SetActive(false);
	}
}
