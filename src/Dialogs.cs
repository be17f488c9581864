/*
 * Declares two enums with identical members that name five dialog kinds in matching order.
 */
using UnityEngine;

public enum Dialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
public enum eDialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
