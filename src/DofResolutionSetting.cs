/*
 * Lists three resolution levels, Low, Normal and High, numbered zero to two implicitly.
 */
using UnityEngine;

public enum DofResolutionSetting {
    Low,
    Normal,
    High
}
