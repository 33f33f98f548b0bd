// Stand-in for DevComponents DotNetBar, a commercial control suite that is not served: the controls,
// style objects and enums the wizard's pages use, with only the members they set or read, built on
// the Windows Forms controls. What a user sees: "<br/>" in a label's text is a line break, an empty
// TextBoxX or ComboBoxEx shows its WatermarkText, ComboBoxEx draws its items, a ComboBoxEx's
// BackColor shows when UseCustomBackColor is set, ProgressBarX runs a marquee under its Text, and
// PanelEx shows Style.BackgroundImage centred.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }

    public enum eStyleTextAlignment { Near, Center, Far }

    public enum eDotNetBarStyle { Office2000, OfficeXP, Office2007 }

    public enum eBackgroundImagePosition { Center }

    public enum eColorSchemePart { None, PanelBorder, PanelText }

    public enum eProgressItemType { Standard, Marquee }

    /// <summary>
    /// The background style of a label or the border of a text box; the pages only set it.
    /// </summary>
    public class ElementStyle
    {
        /// <summary>
        /// Only stored here; nothing in the stub reads these, whereas DotNetBar draws a control's
        /// ElementStyle, such as its corner type.
        /// </summary>
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public string Class { get; set; }
    }

    public class StyleColor
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>
    /// A panel's style: BackColor1 fills the panel and BackgroundImage is drawn in its centre.
    /// </summary>
    public class ItemStyle
    {
        private readonly Control _owner;
        private Image _backgroundImage;

        internal ItemStyle(Control owner)
        {
            _owner = owner;
            BackColor1 = new StyleColor();
            BackColor2 = new StyleColor();
            BorderColor = new StyleColor();
            ForeColor = new StyleColor();
        }

        public StringAlignment Alignment { get; set; }
        public StyleColor BackColor1 { get; private set; }
        public StyleColor BackColor2 { get; private set; }
        public StyleColor BorderColor { get; private set; }
        public StyleColor ForeColor { get; private set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public int GradientAngle { get; set; }

        public Image BackgroundImage
        {
            get { return _backgroundImage; }
            set
            {
                _backgroundImage = value;
                _owner.Invalidate();
            }
        }
    }

    public class LabelX : Control
    {
        public LabelX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackgroundStyle = new ElementStyle();
            TextAlignment = StringAlignment.Near;
            TextLineAlignment = StringAlignment.Center;
        }

        public ElementStyle BackgroundStyle { get; private set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var format = new StringFormat { Alignment = TextAlignment, LineAlignment = TextLineAlignment })
            using (var brush = new SolidBrush(ForeColor))
            {
                if (!WordWrap)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                // Only "<br/>" becomes a line break; DotNetBar's text markup also reads tags such
                // as <b> and <font>, which this stub draws as plain text.
                e.Graphics.DrawString(Text.Replace("<br/>", "\n"), Font, brush, ClientRectangle, format);
            }
        }
    }

    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Style = new ItemStyle(this);
        }

        public ItemStyle Style { get; private set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(Style.BackColor1.Color.IsEmpty ? BackColor : Style.BackColor1.Color))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            var image = Style.BackgroundImage;
            if (image != null)
                e.Graphics.DrawImage(image, (Width - image.Width) / 2, (Height - image.Height) / 2, image.Width, image.Height);
        }
    }

    public class ButtonX : Button
    {
    }

    namespace Controls
    {
        public class ReflectionLabel : LabelX
        {
            /// <summary>
            /// Stored only: no reflection is drawn, unlike DotNetBar's ReflectionLabel, which
            /// mirrors its text below itself when this is set.
            /// </summary>
            public bool ReflectionEnabled { get; set; }
        }

        /// <summary>
        /// A bar whose chunk runs across it (Marquee) while the bar is visible, with Text on top.
        /// </summary>
        public class ProgressBarX : Control
        {
            private readonly Timer _timer = new Timer { Interval = 40 };
            private int _marqueeOffset;

            public ProgressBarX()
            {
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
                BackgroundStyle = new ElementStyle();
                _timer.Tick += (sender, e) =>
                {
                    if (!Visible)
                        return;
                    _marqueeOffset = (_marqueeOffset + 6) % Math.Max(1, Width + Width / 4);
                    Invalidate();
                };
            }

            public ElementStyle BackgroundStyle { get; private set; }
            public Color ChunkColor { get; set; }
            public Color ChunkColor2 { get; set; }
            public eProgressItemType ProgressType { get; set; }
            public eDotNetBarStyle Style { get; set; }
            public bool TextVisible { get; set; }

            protected override void OnHandleCreated(EventArgs e)
            {
                base.OnHandleCreated(e);
                _timer.Start();
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                Invalidate();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    _timer.Dispose();
                base.Dispose(disposing);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(Color.White);
                // Only Marquee draws a chunk; with Standard the stub shows just the frame and
                // text, as it has no Value, whereas DotNetBar fills the bar in proportion to
                // Value.
                if (ProgressType == eProgressItemType.Marquee)
                {
                    using (var chunk = new SolidBrush(ChunkColor.IsEmpty ? SystemColors.Highlight : ChunkColor))
                        e.Graphics.FillRectangle(chunk, _marqueeOffset - Width / 4, 0, Width / 4, Height);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                if (TextVisible)
                    TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// A text box that shows its WatermarkText in grey while it is empty.
        /// </summary>
        public class TextBoxX : TextBox
        {
            private const int WmPaint = 0x000F;
            private string _watermarkText;

            public TextBoxX()
            {
                Border = new ElementStyle();
            }

            public ElementStyle Border { get; private set; }
            public Color DisabledBackColor { get; set; }
            public Color FocusHighlightColor { get; set; }

            public string WatermarkText
            {
                get { return _watermarkText; }
                set
                {
                    _watermarkText = value;
                    Invalidate();
                }
            }

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                if (m.Msg == WmPaint && Text.Length == 0 && !string.IsNullOrEmpty(_watermarkText))
                {
                    using (var graphics = CreateGraphics())
                        TextRenderer.DrawText(graphics, _watermarkText, Font, ClientRectangle, SystemColors.GrayText, BackColor, TextFormatFlags.Left | TextFormatFlags.Top);
                }
            }
        }

        /// <summary>
        /// A combo box that draws its own items, fills its edit area with BackColor when
        /// UseCustomBackColor is set, and shows WatermarkText there while nothing is selected.
        /// </summary>
        public class ComboBoxEx : ComboBox
        {
            public bool FocusHighlightEnabled { get; set; }
            public eDotNetBarStyle Style { get; set; }
            public bool UseCustomBackColor { get; set; }
            public string WatermarkText { get; set; }

            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                bool editArea = e.Index < 0 || !DroppedDown || (e.State & DrawItemState.ComboBoxEdit) != 0;
                bool highlighted = !editArea && (e.State & DrawItemState.Selected) != 0;
                Color back = highlighted ? SystemColors.Highlight : (editArea && UseCustomBackColor ? BackColor : SystemColors.Window);
                using (var brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                string text = e.Index >= 0 ? GetItemText(Items[e.Index]) : WatermarkText;
                Color fore = e.Index < 0 ? SystemColors.GrayText : (highlighted ? SystemColors.HighlightText : ForeColor);
                TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                base.OnDrawItem(e);
            }
        }
    }
}
