// Stand-in for the Syncfusion tools (RibbonControlAdv, RibbonForm, ToolStripTabItem, ToolStripEx,
// GradientPanel; not served by NuGet): only the members SIDIK calls, on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum CollapseBehavior { Standard }
    public enum LauncherStyle { Metro }
    public enum RibbonHeaderImage { None }
    public enum RibbonStyle { Office2010 }

    /// <summary>A panel that draws its border in BorderColor.</summary>
    public class GradientPanel : Panel, ISupportInitialize
    {
        private BorderStyle _borderStyle = BorderStyle.None;

        public GradientPanel() { ResizeRedraw = true; }

        public Color BorderColor { get; set; } = Color.Gray;

        /// <summary>Any border is drawn as one pixel in BorderColor; Padding keeps docked children inside it.</summary>
        public new BorderStyle BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                Padding = new Padding(value == BorderStyle.None ? 0 : 1);
                Invalidate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_borderStyle == BorderStyle.None) return;
            using (var pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    /// <summary>A form that keeps its ribbon docked at the top, above any other docked control.</summary>
    public class RibbonForm : Form
    {
        public enum ColorSchemeType { Silver, Blue, Black }

        public ColorSchemeType ColorScheme { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The last control in the collection is docked first, so the ribbon goes there.
            foreach (var ribbon in Controls.OfType<RibbonControlAdv>().ToList())
                ribbon.SendToBack();
        }
    }

    public class ToolStripEx : ToolStrip
    {
        public enum ColorScheme { Blue, Silver, Black }

        public Image Image { get; set; }
        public bool Office12Mode { get; set; }
    }

    /// <summary>The page of a ribbon tab; its Controls hold the tab's ToolStripEx.</summary>
    public class RibbonPanel : Panel
    {
        public int ScrollPosition { get; set; }
    }

    /// <summary>A ribbon tab: a header button and, while selected, its Panel.</summary>
    public class ToolStripTabItem
    {
        private bool _visible = true;
        private string _text = "";
        private int _position;

        internal RibbonControlAdv Owner { get; set; }

        public bool AutoToolTip { get; set; }
        public string Name { get; set; }
        public Padding Padding { get; set; }
        public Size Size { get; set; }
        public object Tag { get; set; }
        public RibbonPanel Panel { get; } = new RibbonPanel { Dock = DockStyle.Fill };

        public string Text
        {
            get => _text;
            set { _text = value ?? ""; Owner?.RefreshTabs(); }
        }

        public int Position
        {
            get => _position;
            set { _position = value; Owner?.RefreshTabs(); }
        }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; Owner?.RefreshTabs(); }
        }
    }

    public class RibbonHeader
    {
        private readonly RibbonControlAdv _owner;
        internal RibbonHeader(RibbonControlAdv owner) { _owner = owner; }

        public void AddMainItem(ToolStripTabItem item) => _owner.AddTab(item);
    }

    public class OfficeMenu
    {
        public string Name { get; set; }
        public bool ShowItemToolTips { get; set; }
        public Size Size { get; set; }
    }

    public class RibbonSystemText
    {
        public string QuickAccessDialogDropDownName { get; set; }
        public string RenameDisplayLabelText { get; set; }
    }

    public class RibbonMoreCommandsStyle
    {
        public Color PropertyGridViewBorderColor { get; set; }
    }

    public class RibbonThemeStyle
    {
        public RibbonMoreCommandsStyle MoreCommandsStyle { get; } = new RibbonMoreCommandsStyle();
    }

    /// <summary>
    /// Docked at the top: a row of headers, one per visible tab in Position order, and below it the
    /// selected tab's Panel.
    /// </summary>
    public class RibbonControlAdv : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel _headers = new FlowLayoutPanel
        {
            Dock = DockStyle.Top, Height = 28, WrapContents = false, Padding = new Padding(4, 2, 0, 0)
        };
        private readonly List<ToolStripTabItem> _tabs = new List<ToolStripTabItem>();
        private readonly Dictionary<ToolStripTabItem, Button> _buttons = new Dictionary<ToolStripTabItem, Button>();
        private ToolStripTabItem _selected;

        public RibbonControlAdv()
        {
            Dock = DockStyle.Top;
            Height = 150;
            BackColor = Color.FromArgb(245, 245, 245);
            _headers.BackColor = SystemColors.Control;
            Header = new RibbonHeader(this);
            Controls.Add(_headers);
        }

        public RibbonHeader Header { get; }

        /// <summary>The shown tab; when it is hidden or null the first visible tab is shown instead.</summary>
        public ToolStripTabItem SelectedTab
        {
            get => _selected;
            set { _selected = value; RefreshTabs(); }
        }

        // Look only; kept so the designer code compiles.
        public Font CaptionFont { get; set; }
        public CollapseBehavior CollapseBehavior { get; set; }
        public LauncherStyle LauncherStyle { get; set; }
        public Font MenuButtonFont { get; set; }
        public string MenuButtonText { get; set; }
        public bool MenuButtonVisible { get; set; }
        public int MenuButtonWidth { get; set; }
        public Color MenuColor { get; set; }
        public ToolStripEx.ColorScheme OfficeColorScheme { get; set; }
        public OfficeMenu OfficeMenu { get; } = new OfficeMenu();
        public PictureBoxSizeMode QuickPanelImageLayout { get; set; }
        public RibbonHeaderImage RibbonHeaderImage { get; set; }
        public RibbonStyle RibbonStyle { get; set; }
        public bool ShowLauncher { get; set; }
        public bool ShowMinimizeButton { get; set; }
        public bool ShowQuickItemsDropDownButton { get; set; }
        public bool ShowRibbonDisplayOptionButton { get; set; }
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public string ThemeName { get; set; }
        public RibbonThemeStyle ThemeStyle { get; } = new RibbonThemeStyle();
        public Color TitleColor { get; set; }

        public void BeginInit() { }
        public void EndInit() => RefreshTabs();

        internal void AddTab(ToolStripTabItem tab)
        {
            tab.Owner = this;
            _tabs.Add(tab);
            var button = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(0, 0, 2, 0) };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (s, e) => SelectedTab = tab;
            _buttons[tab] = button;
            _headers.Controls.Add(button);
            RefreshTabs();
        }

        /// <summary>Brings headers and the shown panel in line with the tabs' Visible, Position and Text.</summary>
        internal void RefreshTabs()
        {
            var shown = _tabs.Where(t => t.Visible).OrderBy(t => t.Position).ToList();
            if (_selected == null || !_selected.Visible || !_tabs.Contains(_selected))
                _selected = shown.FirstOrDefault();

            SuspendLayout();
            _headers.SuspendLayout();
            var order = 0;
            foreach (var tab in _tabs.OrderBy(t => t.Position))
            {
                var button = _buttons[tab];
                button.Text = tab.Text;
                button.Visible = tab.Visible;
                button.BackColor = tab == _selected ? BackColor : _headers.BackColor;
                button.ForeColor = tab == _selected ? Color.FromArgb(0, 114, 198) : SystemColors.ControlText;
                _headers.Controls.SetChildIndex(button, order++);
            }
            _headers.ResumeLayout();

            foreach (var tab in _tabs)
                if (tab != _selected && Controls.Contains(tab.Panel)) Controls.Remove(tab.Panel);
            if (_selected != null && !Controls.Contains(_selected.Panel))
            {
                Controls.Add(_selected.Panel);
                _selected.Panel.BringToFront(); // docked after the header row, so it fills the rest
            }
            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (var tab in _tabs.Where(t => !Controls.Contains(t.Panel)))
                    tab.Panel.Dispose();
            base.Dispose(disposing);
        }
    }
}
