using System.Drawing;
using System.Windows.Forms;

namespace LX_NanoRadio
{
    /// <summary>
    /// 支持自定义禁用状态前景色的Label
    /// Label that supports custom disabled foreground color
    /// </summary>
    public class CustomLabel : Label
    {
        /// <summary>
        /// 禁用状态下的文本颜色
        /// Text color when disabled
        /// </summary>
        public Color DisabledForeColor { get; set; } = Color.DarkGray;

        /// <summary>
        /// When disabled, the text is drawn here in DisabledForeColor and base.OnPaint is skipped,
        /// so the system's greyed-out text is never drawn over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // 如果禁用状态，使用自定义颜色绘制文本
            if (!this.Enabled)
            {
                // The brush wraps a GDI object, so it is disposed after every paint.
                using (var brush = new SolidBrush(this.DisabledForeColor))
                {
                    e.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle);
                }
            }
            else
            {
                base.OnPaint(e);
            }
        }
    }
}
