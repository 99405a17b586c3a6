using UnityEngine;
using UnityEngine.UI;
public class MenuScript : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			// Reads the saved "Coin" value every frame, not ConstantValues.Cash.
			showCash.text = "" + PlayerPrefs.GetInt("Coin");
		}
		public Text showCash;
	}
