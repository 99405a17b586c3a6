using UnityEngine;

/// <summary>
/// The Player car's script; the engine moves the car.
/// </summary>
public class CarControll : MonoBehaviour
{
		/// <summary>
		/// set when the car has reached the level's destination (tagged "Finish")
		/// </summary>
    public static bool wn;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish")
        {
            wn = true;
        }
    }
}
