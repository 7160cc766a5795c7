/*
 * Draws a horizontal bar whose filled width is proportional to where Value lies between Minimum
 * and Maximum, with a background and a border around the whole control. Each property setter
 * stores its field and calls Invalidate, so the next OnPaint picks up the change. Minimum and
 * Maximum keep minimum below maximum and pull value back into range when it falls outside, while
 * Value itself rejects out-of-range input. When the control is disabled, OnPaint draws the same
 * shapes with reduced alpha.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LX_NanoRadio
{
    public class CustomProgressBar : Control
    {
        /// <summary>
        /// Kept within [minimum, maximum] by all three range setters; the Minimum and Maximum
        /// setters write this field directly rather than going through Value.
        /// </summary>
        private int value = 0;
        private int minimum = 0;
        private int maximum = 100;
        private Color barColor = Color.Green;
        private Color borderColor = Color.Black;  // 边框颜色
        private int borderThickness = 1;          // 边框厚度

        /// <summary>
        /// 进度条的值属性
        /// </summary>
        [Category("Behavior")]
        [Description("The current value of the progress bar.")]
        public int Value
        {
            get => value;
            set
            {
                // Checked against the current limits, so when widening the range set the new limit
                // first and the value afterwards.
                if (value < minimum || value > maximum)
                    throw new ArgumentOutOfRangeException("Value must be between Minimum and Maximum.");
                this.value = value;
                Invalidate();  // 重绘进度条
            }
        }

        /// <summary>
        /// 进度条的最小值属性
        /// </summary>
        [Category("Behavior")]
        [Description("The minimum value of the progress bar.")]
        public int Minimum
        {
            get => minimum;
            set
            {
                // Comparing against maximum keeps minimum strictly below it, which OnPaint relies
                // on so that its range division never divides by zero.
                if (value >= maximum)
                    throw new ArgumentOutOfRangeException("Minimum must be less than Maximum.");
                minimum = value;
                // Clamps directly so narrowing the range never throws; e.g. value 10 with Minimum
                // set to 20 becomes 20.
                if (this.value < minimum) this.value = minimum;
                Invalidate();  // 重绘进度条
            }
        }

        /// <summary>
        /// 进度条的最大值属性
        /// </summary>
        [Category("Behavior")]
        [Description("The maximum value of the progress bar.")]
        public int Maximum
        {
            get => maximum;
            set
            {
                if (value <= minimum)
                    throw new ArgumentOutOfRangeException("Maximum must be greater than Minimum.");
                maximum = value;
                // Same clamp from above: value 90 with Maximum set to 50 becomes 50.
                if (this.value > maximum) this.value = maximum;
                Invalidate();  // 重绘进度条
            }
        }

        /// <summary>
        /// 进度条颜色属性
        /// </summary>
        [Category("Appearance")]
        [Description("The color of the progress bar.")]
        public Color BarColor
        {
            get => barColor;
            set
            {
                barColor = value;
                Invalidate();  // 重绘进度条
            }
        }

        /// <summary>
        /// 进度条边框颜色属性
        /// </summary>
        [Category("Appearance")]
        [Description("The color of the border.")]
        public Color BorderColor
        {
            get => borderColor;
            set
            {
                borderColor = value;
                Invalidate();  // 重绘进度条
            }
        }

        /// <summary>
        /// 进度条边框厚度属性
        /// </summary>
        [Category("Appearance")]
        [Description("The thickness of the border.")]
        public int BorderThickness
        {
            get => borderThickness;
            set
            {
                if (value < 1)
                    throw new ArgumentOutOfRangeException("BorderThickness must be greater than or equal to 1.");
                borderThickness = value;
                Invalidate();  // 重绘进度条
            }
        }

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer routes all drawing through
        /// OnPaint into an off-screen buffer, and ResizeRedraw repaints on every resize so the fill
        /// width follows the new Width.
        /// </summary>
        public CustomProgressBar()
        {
            // 设置双缓冲和样式
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                          ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Size = new Size(200, 30);
            this.BackColor = Color.LightGray;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // 处理禁用状态下的背景和颜色
            Color backgroundColor = this.Enabled ? this.BackColor : Color.FromArgb(100, this.BackColor);
            using (SolidBrush backgroundBrush = new SolidBrush(backgroundColor))
            {
                e.Graphics.FillRectangle(backgroundBrush, this.ClientRectangle);
            }

            // 计算填充的宽度
            float valueRange = (float)(value - minimum) / (maximum - minimum);
            // Fraction of the range times the control width, truncated toward zero: Minimum 0,
            // Maximum 100, Value 25 and Width 200 give 0.25 and 50 pixels.
            int filledWidth = (int)(Width * valueRange);  // 进度条宽度根据控件动态调整，填充区域按比例

            // 确定进度条和边框颜色（禁用状态下颜色变浅）
            Color barDrawColor = this.Enabled ? barColor : Color.FromArgb(150, barColor);
            Color borderDrawColor = this.Enabled ? borderColor : Color.FromArgb(150, borderColor);

            // 绘制进度条的填充部分
            using (SolidBrush barBrush = new SolidBrush(barDrawColor))
            {
                // Drawn after the background and before the border, so the border stays on top of
                // the fill.
                e.Graphics.FillRectangle(barBrush, 0, 0, filledWidth, this.Height); // 使用 Height 作为高度
            }

            // 绘制边框（确保边框始终绘制在整个控件周围，不受进度条变化影响）
            using (Pen borderPen = new Pen(borderDrawColor, borderThickness))
            {
                // A pen is centred on its path, so insetting by half the thickness keeps the
                // stroke inside the control; with thickness 3 the rectangle starts at 1 (integer
                // division) and is Width-3 wide.
                e.Graphics.DrawRectangle(borderPen, borderThickness / 2, borderThickness / 2,
                    this.Width - borderThickness, this.Height - borderThickness); // 注意用 Height 绘制边框
            }
        }
    }
}
