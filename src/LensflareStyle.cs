/*
 * Lists three lens flare styles, with Ghosting at zero and Combined last at two.
 */
using UnityEngine;

public enum LensflareStyle {
	Ghosting,
	Hollywood,
	Combined
}
