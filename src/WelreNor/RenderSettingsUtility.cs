/*
 * Static setters that forward plain numbers to Unity's scene-wide RenderSettings for fog and
 * ambient light, so callers need not build Color values.
 */
using UnityEngine;

namespace WelreNor
{
    public class RenderSettingsUtility
    {
        /// <summary>
        /// Scratch color shared by both color setters. Color is a struct, so assigning it to
        /// RenderSettings copies it, and reusing it later leaves the set value untouched.
        /// </summary>
        private static Color _tempColor = Color.black;

        public static void SetFogEnable(bool enable)
        {
            RenderSettings.fog = enable;
        }

        public static void SetFogDensity(float density)
        {
            RenderSettings.fogDensity = density;
        }

        public static void SetFogDistance(float startDistance, float endDistance)
        {
            // Unity uses these distances for linear fog; density applies to the exponential modes.
            RenderSettings.fogStartDistance = startDistance;
            RenderSettings.fogEndDistance = endDistance;
        }

        public static void SetFogMode(FogMode mode)
        {
            RenderSettings.fogMode = mode;
        }

        public static void SetFogColor(float r, float g, float b, float a)
        {
            _tempColor.r = r;
            _tempColor.g = g;
            _tempColor.b = b;
            _tempColor.a = a;
            RenderSettings.fogColor = _tempColor;
        }

        public static void SetAmbientLightIntensity(float intensity)
        {
            RenderSettings.ambientIntensity = intensity;
        }

        public static void SetAmbientLightColor(float r, float g, float b, float a)
        {
            _tempColor.r = r;
            _tempColor.g = g;
            _tempColor.b = b;
            _tempColor.a = a;
            RenderSettings.ambientLight = _tempColor;
        }
    }
}
