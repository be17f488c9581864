/*
 * Offers a three-level quality setting whose members get the implicit values zero through two.
 */
using UnityEngine;

public enum DofQualitySetting {
    Low,
    Medium,
    High
}
