/*
 * Declares two enums that list the same four camera views in the same order.
 */
using UnityEngine;
public enum CameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
public enum eCameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
