using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Helper.UI.RJControls
{
    /// <summary>
    /// Flat button with rounded corners and a border.
    /// </summary>
    public class RjButton : Button
    {
        private int _borderSize;
        private int _borderRadius;
        private Color _borderColor = Color.PaleVioletRed;

        public RjButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Size = new Size(150, 40);
            BackColor = Color.MediumSlateBlue;
            ForeColor = Color.White;
        }

        /// <summary>
        /// Each setter invalidates, so a change is repainted at once.
        /// </summary>
        public int BorderSize { get => _borderSize; set { _borderSize = value; Invalidate(); } }
        public int BorderRadius { get => _borderRadius; set { _borderRadius = value; Invalidate(); } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; Invalidate(); } }
        public Color BackgroundColor { get => BackColor; set => BackColor = value; }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }

        /// <summary>
        /// radius is the width of each corner arc's box, so the corner radius is half of it.
        /// </summary>
        private static GraphicsPath RoundedPath(RectangleF rect, float radius)
        {
            var path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With no rounding and no border, the plain flat button is left as drawn.
            if (_borderRadius <= 1 && _borderSize <= 0)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Doubled because RoundedPath takes a diameter; BorderRadius 10 gives a 20-pixel arc
            // box.
            var radius = Math.Max(2, _borderRadius * 2);
            // The path is one pixel smaller, so the outline falls inside the control.
            using (var path = RoundedPath(new RectangleF(0, 0, Width - 1, Height - 1), radius))
            using (var outer = new Pen(Parent?.BackColor ?? BackColor, 2))
            {
                // A stroke in the parent's colour covers the jagged edge at the corners.
                e.Graphics.DrawPath(outer, path);
                // Clips the control to the rounded shape, so the corners outside it are not drawn.
                Region = new Region(RoundedPath(new RectangleF(0, 0, Width, Height), radius));
                if (_borderSize > 0)
                    using (var pen = new Pen(_borderColor, _borderSize))
                        e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
