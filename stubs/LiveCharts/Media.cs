/*
 * Stand-in for the System.Windows.Media members (PresentationCore, WPF) that the fee report gives
 * its chart series: Color.FromRgb, SolidColorBrush and Brushes.Red/Green. PresentationCore does not
 * exist under Mono; the charts in this assembly paint these colours with GDI+.
 */
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; private set; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return new Color { A = 255, R = r, G = g, B = b };
        }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    // The same colours as WPF's named brushes.
    public static class Brushes
    {
        public static SolidColorBrush Red => new SolidColorBrush(Color.FromRgb(255, 0, 0));
        public static SolidColorBrush Green => new SolidColorBrush(Color.FromRgb(0, 128, 0));
    }
}
