/*
 * Lists character movement states with explicit values, from Idle at zero to Jumping at four.
 */
using UnityEngine;
public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4
}
