/*
 * Keeps one static crash flag, shared by every instance, which the tests reset before each case
 * and check.
 */
using UnityEngine;

public class dumperscript : MonoBehaviour {

	public static bool isCrashed;
}
