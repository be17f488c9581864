/*
 * Offers a two-value choice between the Simple and Advanced colour correction modes.
 */
using UnityEngine;

public enum ColorCorrectionMode {
    Simple,
    Advanced
}
