/*
 * Names three terrain feature kinds with the implicit values zero to two.
 */
using UnityEngine;

public enum FeatureType
{
	Mountains,
	Hills,
	Plateaus
}
