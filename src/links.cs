using UnityEngine;

/// <summary>
/// Buttons that open store pages for other games or load a scene.
/// </summary>
public class links : MonoBehaviour
{

    public links()
    {

    }
    void Start()
    {


    }


    void Update()
    {
		
    }
		/// <summary>
		/// petrol truck game link 
		/// </summary>
    public void link1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.velranex.oil.tanker.fuel.transporter");
    }
	/// <summary>
	/// load 3d map here
	/// </summary>
    public void freeroam()
    {
        // Loads by build index, so reordering the build settings changes which scene this opens.
        Application.LoadLevel(7);
    }

		/// <summary>
		/// desert safari drift race game link
		/// </summary>
    public void link2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.velranex.dubai.desert.safari.drift.race");

    }
		/// <summary>
		/// desert safari 2 game link
		/// </summary>
    public void link3()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.velranex.dubai.desert.safari.two");

    }
}
