/*
 * Renders the custom progress bar and label into bitmaps and checks the bar's range rules, its
 * fill width and border, and the label's disabled text colour.
 */
using System;
using System.Drawing;
using Xunit;

namespace LX_NanoRadio.Tests
{
    public class ControlTests
    {
        [Fact]
        public void ProgressBarRangeRules()
        {
            using (var bar = new CustomProgressBar())
            {
                // Settings outside the range throw instead of clamping. The later steps show that
                // narrowing the range clamps the current Value: 80 drops to a new Maximum of 50,
                // and 10 rises to a new Minimum of 20.
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Minimum = 100);
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Maximum = 0);
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Value = 101);
                bar.Value = 80;
                bar.Maximum = 50;
                Assert.Equal(50, bar.Value);
                bar.Value = 10;
                bar.Minimum = 20;
                Assert.Equal(20, bar.Value);
            }
        }

        [Fact]
        public void ProgressBarFillsValuesShareUnderItsBorder()
        {
            using (var bar = new CustomProgressBar { Size = new Size(200, 30), Minimum = 0, Maximum = 200, Value = 50 })
            using (var bitmap = new Bitmap(200, 30))
            {
                bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 30));
                // Value 50 of 0–200 fills a quarter of 200 pixels, under a 1-pixel black border.
                Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(49, 15).ToArgb());
                // The first unfilled column is light gray, and the black border covers the left
                // edge, the top row and the right edge at column 199.
                Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(50, 15).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 15).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(25, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(199, 15).ToArgb());
            }
        }

        [Fact]
        public void DisabledLabelDrawsInDisabledForeColor()
        {
            using (var label = new CustomLabel { Text = "串口", Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold), Size = new Size(100, 40), DisabledForeColor = Color.Red, Enabled = false })
            using (var bitmap = new Bitmap(100, 40))
            {
                label.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 40));
                // Glyph positions depend on the font, so every pixel is scanned. A single exactly
                // red pixel is enough to show that the disabled label drew in DisabledForeColor.
                bool red = false;
                for (int x = 0; x < 100; x++)
                    for (int y = 0; y < 40; y++)
                        red |= bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                Assert.True(red);
            }
        }
    }
}
