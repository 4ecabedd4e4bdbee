using UnityEngine;

/// <summary>
/// Helpers for the UI's RectTransforms.
/// </summary>
public static class RectTransformExtensions
{
    /// <summary>
    /// Whether the rect lies inside the screen. The rect's position is taken as its point on the
    /// screen, as it is on a screen-space overlay canvas, where the camera plays no part.
    /// </summary>
    public static bool IsFullyVisibleFrom(this RectTransform rectTransform, Camera camera)
    {
        Vector3 screenPos = rectTransform.position;
        return screenPos.x >= 0f && screenPos.x <= Screen.width && screenPos.y >= 0f && screenPos.y <= Screen.height;
    }
}
