using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GalvoNor.Drawing;
using GalvoNor.Drawing.Properties;

namespace GalvoNor.Controls
{
    /// <summary>
    /// Represents a control for displaying things.
    /// </summary>
    public class CanvasControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CanvasControl"/> class.
        /// </summary>
        public CanvasControl()
        {
            Guide = new ReadingGuide();

            font = new Font(FontFamily.GenericSansSerif, 64);
            format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.None;

            InitializeComponent();
            // Opaque together with an empty OnPaintBackground means the control never erases
            // itself, so every paint must cover the whole surface.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.Opaque | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
                true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, false);
        }

        /// <summary>
        /// Gets the reading guide.
        /// </summary>
        public ReadingGuide Guide { get; private set; }

        /// <summary>
        /// Gets or sets if the image is split-screen.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the image is currently split-screen;
        /// otherwise, <see langword="false"/>.
        /// </value>
        public bool IsSplitScreen { get; set; }

        /// <summary>
        /// Raised when the mouse wheel is used to zoom.
        /// </summary>
        public event MouseEventHandler MouseWheelZoom;

        #region Display

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (font != null)
                {
                    font.Dispose();
                    font = null;
                }

                if (format != null)
                {
                    format.Dispose();
                    format = null;
                }
            }

            // Must go here to allow static analysis.
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.TextBox textBox;

        private Font font;
        private StringFormat format;

        private void InitializeComponent()
        {
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            // hScrollBar
            //
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar.Location = new System.Drawing.Point(0, 133);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(133, 17);
            this.hScrollBar.TabIndex = 0;
            this.hScrollBar.Visible = false;
            this.hScrollBar.Scroll += this.hScrollBar_Scroll;

            // vScrollBar
            //
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(133, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 150);
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.Visible = false;
            this.vScrollBar.Scroll += this.vScrollBar_Scroll;

            // textBox
            //
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.Size = new System.Drawing.Size(133, 133);
            this.textBox.TabIndex = 2;
            this.textBox.Visible = false;

            // CanvasControl
            //
            this.AccessibleName = "";
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.vScrollBar);
            this.Name = "CanvasControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Raises the <see cref="ScrollableControl.Resize" /> event.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // To ensure that the resize resets panning.
            //
            UpdateScrollBars();
        }

        /// <summary>
        /// Raises the <see cref="Control.Paint" /> event.
        /// </summary>
        /// <param name="e">A <see cref="PaintEventArgs" /> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (IsSplitScreen)
            {
                // Draws text across screen.
                //
                e.Graphics.Clear(SystemColors.Control);
                string str = Resources.SplitScreen;
                var size = Size.Round(e.Graphics.MeasureString(str, font));
                var pos = Point.Empty;
                // Repeats the text edge to edge until the control is covered, because no
                // background is painted.
                while (pos.Y < Height)
                {
                    while (pos.X < Width)
                    {
                        e.Graphics.DrawString(str, font, SystemBrushes.ControlText, pos);
                        pos.X += size.Width;
                    }
                    pos.X = 0;
                    pos.Y += size.Height;
                }
            }
        }

        /// <summary>
        /// Overrides the control's painting of it's background.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        #endregion

        #region Zooming

        /// <summary>
        /// Raises the <see cref="M:System.Windows.Forms.Control.MouseWheel" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs" /> that contains the event data.</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Keys modifiers = Control.ModifierKeys;

            // When CTRL is pressed, zoom.
            if (modifiers.HasFlag(Keys.Control))
            {
                if (MouseWheelZoom != null)
                {
                    MouseWheelZoom(this, e);
                }
            }
            else
            {
                // Horizontal panning (use shift or if no more vertical panning)
                //
                if (hScrollBar.Visible && (modifiers.HasFlag(Keys.Shift)
                                           || !vScrollBar.Enabled))
                {
                    // Wheel up, a positive delta, moves back by a page.
                    int amount = (e.Delta > 0
                                  ? -hScrollBar.LargeChange
                                  : hScrollBar.LargeChange);
                    hScrollBar.Shift(amount);
                }
                // Vertical panning (can't use shift then unless control is displayed)
                //
                else if (vScrollBar.Enabled)
                {
                    int amount = (e.Delta > 0
                                  ? -vScrollBar.LargeChange
                                  : vScrollBar.LargeChange);
                    vScrollBar.Shift(amount);
                }
                base.OnMouseWheel(e);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:PreviewKeyDown" /> event.
        /// </summary>
        /// <param name="e">A <see cref="PreviewKeyDownEventArgs"/> that contains the event data.</param>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Allows control to receive these arguments.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    // Marks the arrow keys as input keys so the control receives them instead of
                    // losing them to focus navigation.
                    e.IsInputKey = true;
                    break;
            }
            base.OnPreviewKeyDown(e);
        }

        #endregion

        #region Panning

        /// <summary>
        /// Gets the text box.
        /// </summary>
        public TextBox TextBox
        {
            get { return textBox; }
        }

        /// <summary>
        /// Gets or sets the scroll bounds.
        /// </summary>
        public Rectangle ScrollBounds
        {
            get { return scrollBounds; }
            set
            {
                scrollBounds = value;
                UpdateScrollBars();
            }
        }

        /// <summary>
        /// Gets the horizontal scroll value.
        /// </summary>
        public int HScrollValue
        {
            get { return hScrollBar.Value; }
        }

        /// <summary>
        /// Gets the vertical scroll value.
        /// </summary>
        public int VScrollValue
        {
            get { return vScrollBar.Value; }
        }

        /// <summary>
        /// Gets or sets the scroll position.
        /// </summary>
        public Point ScrollPosition
        {
            get { return new Point(hScrollBar.Value, vScrollBar.Value); }
            set
            {
                // Values are clamped to the scroll range, so any point can be set without
                // throwing.
                hScrollBar.SetBoundedValue(value.X);
                vScrollBar.SetBoundedValue(value.Y);
            }
        }

        /// <summary>
        /// Gets the scroll bar width.
        /// </summary>
        public int ScrollBarWidth
        {
            get { return vScrollBar.Width; }
        }

        /// <summary>
        /// Sets if the scrollbars are visible.
        /// </summary>
        public void SetScrollBarsVisible(bool visible)
        {
            hScrollBar.Visible = visible;
            vScrollBar.Visible = visible;
        }

        /// <summary>
        /// Draws the canvas in a condition where there is no input.
        /// </summary>
        /// <param name="dest">The destination <see cref="System.Drawing.Rectangle"/>.</param>
        public void DrawNoCamera(GraphicsArgs args, Rectangle dest)
        {
            // graph won't draw until camera set
            args.Graphics.Clear(args.ColorCombo.BackColor);
            args.Graphics.DrawString(Resources.NoCamera, font, args.ForeBrush, dest, format);
        }

        #endregion

        #region Zooming

        /// <summary>
        /// Draws the guide.
        /// </summary>
        /// <param name="dest">
        /// The destination <see cref="System.Drawing.Rectangle"/> that indicates the boundaries of the guide.
        /// </param>
        public void DrawGuide(GraphicsArgs args, Rectangle dest)
        {
            Guide.Draw(args, dest, 100f);
        }
        #endregion

        public void DrawGuide(GraphicsArgs args, Size imgSize, Rectangle dest, Rectangle src)
        {
            float visiblePercent;
            if (Guide.Horizontal)
            {
				// A horizontal guide scales with the vertical magnification. If a source height of
				// 240 fills 480 image pixels, the visible percent passed is 50.
				visiblePercent = 100.0f * src.Height / imgSize.Height;
			} else {
				visiblePercent = 100.0f * src.Width / imgSize.Width;
			}
			Guide.Draw(args, dest, visiblePercent);
        }


        #region Misc

        /// <summary>
        /// Sets if the Canvas is to be double buffered.
        /// </summary>
        /// <param name="enabled">
        /// <see langword="true" /> if double buffered; otherwise, <see langword="false" />.
        /// </param>
        public void SetDoubleBuffered(bool enabled)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, enabled);
        }

        #endregion

        private Rectangle scrollBounds;

        private void UpdateScrollBars()
        {
            // The bar's range is the bounds' extent on each axis; an empty extent disables the
            // bar.
            hScrollBar.SetValueBounds(scrollBounds.Left, scrollBounds.Right);
            vScrollBar.SetValueBounds(scrollBounds.Top, scrollBounds.Bottom);
        }

        private Stopwatch stopwatch = new Stopwatch();

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.OnScroll(e);
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.OnScroll(e);
        }
    }
}
