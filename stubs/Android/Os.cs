// Stand-in for Android.OS, Android.Graphics, Android.Net, Android.Views and Android.Runtime of the Android API (a stand-in).
using System;
using System.Globalization;

namespace Android.OS
{
    public class Bundle
    {
    }

    public enum BuildVersionCodes
    {
        Q = 29
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb)
        {
            Argb = argb;
        }

        public int Argb { get; }

        /// <summary>
        /// Reads "#RRGGBB" (opaque) or "#AARRGGBB".
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            if (!colorString.StartsWith("#") || (hex.Length != 6 && hex.Length != 8))
            {
                throw new ArgumentException("Unknown color");
            }
            var value = uint.Parse(hex, NumberStyles.HexNumber);
            return new Color((int)(hex.Length == 6 ? value | 0xFF000000 : value));
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string _text;

        Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _text;
    }
}

namespace Android.Views
{
    /// <summary>
    /// The stand-in draws no window, so its colours and background are not kept.
    /// </summary>
    public class Window
    {
        public void SetStatusBarColor(Graphics.Color color)
        {
        }

        public void SetBackgroundDrawableResource(int resId)
        {
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// Android rewrites library resource ids here; with the head's ids all in one assembly there is nothing to rewrite.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
