using System;
using UnityEngine;

namespace Selravex
{
    public static class SelravexUtils
    {
        private const float ASPECT_16X9 = 16f / 9f;
        private const float ASPECT_4X3 = 4f / 3f;

        /// <summary>
        /// Current Unix time in milliseconds; appended to an address it keeps caches from serving an
        /// old copy.
        /// </summary>
        public static long TimeStamp()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        /// <summary>
        /// value16x9 on a 16:9 screen, value4x3 on a 4:3 one, and in between for the aspects
        /// between; wider or narrower screens keep the nearer value.
        /// </summary>
        public static float LerpByAspectRatio(float value16x9, float value4x3)
        {
            float aspect = (float)Screen.width / Screen.height;
            return Mathf.Lerp(value16x9, value4x3, Mathf.InverseLerp(ASPECT_16X9, ASPECT_4X3, aspect));
        }

        /// <summary>
        /// RRGGBB, as rich text colour tags take it after the '#'.
        /// </summary>
        public static string ColorToHex(Color color)
        {
            Color32 c = color;
            return c.r.ToString("X2") + c.g.ToString("X2") + c.b.ToString("X2");
        }

        public static void OpenURL(string url)
        {
            Application.OpenURL(url);
        }

        /// <summary>
        /// Maps value from the range oldMin..oldMax onto newMin..newMax.
        /// </summary>
        public static float ConvertRange(float value, float oldMin, float oldMax, float newMin, float newMax)
        {
            return newMin + (value - oldMin) * (newMax - newMin) / (oldMax - oldMin);
        }
    }
}
