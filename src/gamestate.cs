/*
 * Declares two enums with the same play and nonplay members, at values zero and one.
 */
using UnityEngine;
public enum gamestate
{
	play,
	nonplay
}
public enum egamestate
{
	play,
	nonplay
}
