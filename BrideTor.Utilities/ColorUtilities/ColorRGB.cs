using System;
using System.Drawing;

namespace BrideTor.Utilities.ColorUtilities
{
    /// <summary>
    /// Mutable color with byte channels that converts to and from System.Drawing.Color and can be
    /// built from hue, saturation and lightness.
    /// </summary>
    public class ColorRGB
    {
        /// <summary>
        /// The default is opaque white.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(Color value)
        {
            R = value.R;
            G = value.G;
            B = value.B;
            A = value.A;
        }

        /// <summary>
        /// Implicit, so a ColorRGB can be passed wherever a Color is expected; the H, S and L
        /// properties rely on this conversion.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1);
        }

        /// <summary>
        /// All inputs are fractions in 0..1; A is scaled by 255 like the color channels.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1f)
                A = 1f;

            double r = L;
            double g = L;
            double b = L;

            // v is the largest channel value. For example, L=0.5 and S=1 give v=1.
            double v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
            // When S is 0, v equals L and m equals L, so every channel ends at L and the result is
            // gray.
            if (v > 0)
            {
                // m is the smallest channel; the two middle values ramp between m and v across
                // each sector.
                double m = L + L - v;
                double sv = (v - m) / v;
                // H is expected in 0..1; times six it picks one of six 60-degree sectors. H=1 is
                // the same hue as H=0, red.
                H = H % 1.0 * 6.0;
                int sextant = (int) H;
                double fract = H - sextant;
                // Example: with H=1/12, v=1, m=0 and sv=1, H becomes 0.5, so sextant=0 and
                // fract=0.5, giving vsf=0.5 and r=1, g=0.5, b=0.
                double vsf = v * sv * fract;
                double mid1 = m + vsf;
                double mid2 = v - vsf;

                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }

            // Convert.ToByte rounds to the nearest integer and throws OverflowException for
            // results outside 0..255.
            return new ColorRGB
            {
                R = Convert.ToByte(r * 255),
                G = Convert.ToByte(g * 255),
                B = Convert.ToByte(b * 255),
                A = Convert.ToByte(A * 255)
            };
        }

        public float H
        {
            // GetHue returns degrees; dividing by 360 gives the 0..1 range FromHSLA takes.
            get { return ((Color)this).GetHue()/360; }
        }

        public float S
        {
            get { return ((Color)this).GetSaturation(); }
        }

        public float L
        {
            // GetBrightness yields the HSL lightness, the average of the largest and smallest
            // channels.
            get { return ((Color)this).GetBrightness(); }
        }

        public byte R;
        public byte G;
        public byte B;
        public byte A;
    }
}
