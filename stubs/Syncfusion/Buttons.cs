// Stand-in for Syncfusion's ButtonAdv, BrushInfo, theme helpers and popup close types, on plain WinForms.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Syncfusion.Drawing
{
    /// <summary>A fill; only solid colours are used here.</summary>
    public class BrushInfo
    {
        public BrushInfo(Color backColor)
        {
            BackColor = backColor;
        }

        public Color BackColor { get; }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ButtonTypes { Normal, Previous, Next }
}

namespace Syncfusion.Windows.Forms
{
    public enum ButtonAppearance { Classic, Metro }

    public enum ButtonAdvBorderStyle { Default, Flat }

    public enum PopupCloseType { Done, Canceled, Deactivated }

    public interface IThemedControl
    {
        bool ThemesEnabled { get; set; }
    }

    public static class XPThemes
    {
        public static bool IsThemedOS
        {
            get { return VisualStyleInformation.IsSupportedByOS; }
        }

        public static bool IsThemeActive
        {
            get { return VisualStyleInformation.IsEnabledByUser; }
        }
    }

    /// <summary>A button whose ButtonType may make it a previous/next arrow button.</summary>
    public class ButtonAdv : Button
    {
        private Tools.ButtonTypes _buttonType;
        private ButtonAdvBorderStyle _borderStyle;

        public ButtonAppearance Appearance { get; set; }

        public Color ComboEditBackColor { get; set; }

        public bool IsMouseDown { get; set; }

        public bool KeepFocusRectangle { get; set; }

        public bool UseVisualStyle { get; set; }

        public ButtonAdvBorderStyle BorderStyleAdv
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                FlatStyle = value == ButtonAdvBorderStyle.Flat ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        public Tools.ButtonTypes ButtonType
        {
            get { return _buttonType; }
            set
            {
                _buttonType = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_buttonType == Tools.ButtonTypes.Normal)
                return;
            // A small filled triangle pointing back or forward.
            int cx = Width / 2, cy = Height / 2, s = System.Math.Max(3, System.Math.Min(Width, Height) / 4);
            Point[] arrow = _buttonType == Tools.ButtonTypes.Previous
                ? new[] { new Point(cx + s / 2, cy - s), new Point(cx + s / 2, cy + s), new Point(cx - s / 2 - 1, cy) }
                : new[] { new Point(cx - s / 2, cy - s), new Point(cx - s / 2, cy + s), new Point(cx + s / 2 + 1, cy) };
            using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillPolygon(b, arrow);
        }
    }
}
