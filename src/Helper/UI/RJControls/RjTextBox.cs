using System;
using System.Drawing;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Helper.UI.RJControls
{
    /// <summary>
    /// Text box with a coloured border (or underline) and a placeholder text; Texts is its text
    /// without the placeholder.
    /// </summary>
    public class RjTextBox : UserControl
    {
        private readonly TextBox _textBox = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
        private Color _borderColor = Color.MediumSlateBlue;
        private Color _placeholderColor = Color.DarkGray;
        private Color _foreColor;
        private string _placeholderText = "";
        private bool _isPlaceholder;
        private bool _isPassword;
        private bool _isFocused;

        /// <summary>
        /// Raised only for text the user sees as input, never for the placeholder swap.
        /// </summary>
        public event EventHandler _TextChanged;

        public RjTextBox()
        {
            Controls.Add(_textBox);
            Padding = new Padding(10, 7, 10, 7);
            _textBox.TextChanged += (s, e) => { if (!_isPlaceholder) _TextChanged?.Invoke(this, e); };
            // Focus hides the placeholder and blur brings it back; Invalidate repaints the border
            // colour.
            _textBox.GotFocus += (s, e) => { _isFocused = true; HidePlaceholder(); Invalidate(); };
            _textBox.LostFocus += (s, e) => { _isFocused = false; ShowPlaceholder(); Invalidate(); };
            // Forwards key presses so handlers on this control receive them.
            _textBox.KeyPress += (s, e) => OnKeyPress(e);
        }

        public Color BorderColor { get => _borderColor; set { _borderColor = value; Invalidate(); } }
        public Color BorderFocusColor { get; set; } = Color.HotPink;
        public int BorderSize { get; set; } = 2;
        public int BorderRadius { get; set; }
        public bool UnderlinedStyle { get; set; }
        public bool Multiline { get => _textBox.Multiline; set => _textBox.Multiline = value; }

        public bool PasswordChar
        {
            get => _isPassword;
            // While the placeholder is shown, password masking stays off so the placeholder can be
            // read; HidePlaceholder restores it.
            set { _isPassword = value; if (!_isPlaceholder) _textBox.UseSystemPasswordChar = value; }
        }

        public Color PlaceholderColor { get => _placeholderColor; set { _placeholderColor = value; if (_isPlaceholder) _textBox.ForeColor = value; } }
        public string PlaceholderText { get => _placeholderText; set { _placeholderText = value; ShowPlaceholder(); } }

        public string Texts
        {
            // Returns "" while the placeholder shows, so it is never read as input.
            get => _isPlaceholder ? "" : _textBox.Text;
            // The placeholder is removed first, then shown again only if the new value is empty
            // and the box is unfocused.
            set { HidePlaceholder(); _textBox.Text = value; if (!_isFocused) ShowPlaceholder(); }
        }

        public override Color BackColor { get => base.BackColor; set { base.BackColor = value; _textBox.BackColor = value; } }
        /// <summary>
        /// _foreColor is kept so HidePlaceholder can restore it.
        /// </summary>
        public override Color ForeColor { get => base.ForeColor; set { base.ForeColor = value; _foreColor = value; if (!_isPlaceholder) _textBox.ForeColor = value; } }
        public override Font Font { get => base.Font; set { base.Font = value; _textBox.Font = value; } }

        private void ShowPlaceholder()
        {
            // Shown only when the box is empty, a placeholder is set and the box has no focus.
            if (_textBox.Text.Length > 0 || string.IsNullOrEmpty(_placeholderText) || _isFocused) return;
            // Set before the text changes, so that TextChanged is not passed on to _TextChanged.
            _isPlaceholder = true;
            _textBox.UseSystemPasswordChar = false;
            _textBox.Text = _placeholderText;
            _textBox.ForeColor = _placeholderColor;
        }

        private void HidePlaceholder()
        {
            if (!_isPlaceholder) return;
            _isPlaceholder = false;
            // The flag is already false here, so clearing the text raises _TextChanged with "".
            _textBox.Text = "";
            _textBox.ForeColor = _foreColor;
            _textBox.UseSystemPasswordChar = _isPassword;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(_isFocused ? BorderFocusColor : _borderColor, BorderSize))
            {
                if (UnderlinedStyle)
                    e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                else
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
