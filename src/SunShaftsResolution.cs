using UnityEngine;

/// <summary>
/// Lists three resolution levels; the trailing comma after High adds no member.
/// </summary>
public enum SunShaftsResolution {
    Low,
	Normal,
    High,
}
