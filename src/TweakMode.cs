/*
 * Defines a two-value mode switch, with Simple at zero and Advanced at one.
 */
using UnityEngine;

public enum TweakMode {
    Simple,
    Advanced
}
