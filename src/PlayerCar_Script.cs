/*
 * Keeps one static crash flag, shared by every instance, which the tests reset and then read.
 */
using UnityEngine;

public class PlayerCar_Script : MonoBehaviour {

	public static bool isCrashed;
}
