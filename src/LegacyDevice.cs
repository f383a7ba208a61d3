/*
 * Fixed device flags as compile-time constants: pad layout on, retina and touch input off.
 */
using UnityEngine;

public static class LegacyDevice
{
    public const bool IsPadLayout = true;
    public const bool IsRetina = false;
    public const bool IsTouchDevice = false;
}
