using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents an on-screen display.
    /// </summary>
    public sealed class OnScreenDisplay : IDisposable
    {
        /// <summary>
        /// The size in pixels of a typical icon.
        /// </summary>
        public static Size IconSize = new Size(64, 64);

        /// <summary>
        /// Raised when this <see cref="OnScreenDisplay"/> is updated.
        /// </summary>
        public event EventHandler Updated;

        /// <summary>
        /// The padding in pixels from the screen edge.
        /// </summary>
        public const int Padding = 15;

        /// <summary>
        /// One span serves both as the timer interval and as the staleness limit checked in Draw.
        /// </summary>
        private TimeSpan displayTime = TimeSpan.FromSeconds(3);
        /// <summary>
        /// Keyed by runtime type, so at most one item of each type shows at a time.
        /// </summary>
        private KeyedByTypeCollection<IOsdItem> items;

        private Timer timer;

        private DateTime lastUpdated;

        private Font font;
        private StringFormat format;

        private Slider slider;
        private ZoomSlider zoomSlider;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnScreenDisplay"/> class.
        /// </summary>
        public OnScreenDisplay()
        {
            items = new KeyedByTypeCollection<IOsdItem>();
            timer = new Timer();
            // The timer hides everything once the display time passes without another DisplayItem
            // call.
            timer.Interval = (int)displayTime.TotalMilliseconds;
            timer.Tick += osdTimer_Tick;

            // not necessarily right size
            font = new Font(FontFamily.GenericSansSerif, 64);
            format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // The two sliders are created once and reused; each DisplaySlider call changes their
            // values in place.
            slider = new Slider(font);
            zoomSlider = new ZoomSlider(font);
        }

        /// <summary>
        /// Disposes this <see cref="OnScreenDisplay"/>.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                // Clears the items before the font and format they refer to are disposed.
                items.Clear();

                slider = null;
                zoomSlider = null;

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

                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }

                GC.SuppressFinalize(this);
                disposed = true;
            }
        }

        /// <summary>
        /// Gets a value that determines if the <see cref="OnScreenDisplay"/> is visible.
        /// </summary>
        /// <value>
        /// The default value is <see langword="false"/>.
        /// </value>
        public bool Enabled
        {
            // Visibility is tied to the running timer, and every path that clears items also stops
            // it.
            get { return timer.Enabled; }
        }

        /// <summary>
        /// Hides all items.
        /// </summary>
        public void Hide()
        {
            // Enabled is read before the timer stops, so Updated is raised only if something was
            // actually showing.
            bool hadItems = Enabled;

            timer.Stop();
            items.Clear();

            if (hadItems) {
                OnUpdated();
            }
        }

        /// <summary>
        /// Hides all sliders.
        /// </summary>
        public void HideSlider()
        {
            bool removed = false;
            // Both removals always run because of the non-short-circuit OR.
            removed |= items.Remove(slider);
            removed |= items.Remove(zoomSlider);

            if (removed) {
                OnUpdated();
            }
        }

        /// <summary>
        /// Displays the specified item.
        /// </summary>
        /// <param name="item">The item to display.</param>
        public void DisplayItem(IOsdItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Any item of the same type is removed first, so a new message replaces the old one
            // instead of failing on a duplicate key.
            items.Remove(item.GetType());
            items.Add(item);

            // Restarting the timer makes the display time count from the latest item.
            timer.Stop();
            timer.Start();

            OnUpdated();
        }

        /// <summary>
        /// Displays the specified message.
        /// </summary>
        /// <param name="message">The message to display.</param>
        public void DisplayMessage(string message)
        {
            var item = new MessageOsdItem(font, format, message);
            DisplayItem(item);
        }

        /// <summary>
        /// Displays a slider display.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        /// <param name="value">The current value.</param>
        public void DisplaySlider(float min, float max, float value)
        {
            slider.Min = min;
            slider.Max = max;
            slider.Value = value;
            DisplayItem(slider);
        }

        /// <summary>
        /// Displays a zoom slider display.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        /// <param name="value">The raw value.</param>
        /// <param name="displayValue">The actual zoom value to display.</param>
        public void DisplayZoomSlider(float min, float max, float value, float displayValue)
        {
            zoomSlider.Min = min;
            zoomSlider.Max = max;
            zoomSlider.Value = value;
            zoomSlider.DisplayOptical = false;
            zoomSlider.DisplayValue = displayValue;
            DisplayItem(zoomSlider);
        }

        /// <summary>
        /// Displays a zoom slider display with optical zoom.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="maxOptical">The maximum optical zoom value.</param>
        /// <param name="max">The maximum value.</param>
        /// <param name="value">The raw value.</param>
        /// <param name="displayValue">The actual zoom value to display.</param>
        public void DisplayOpticalZoomSlider(float min, float maxOptical, float max, float value, float displayValue)
        {
            zoomSlider.Min = min;
            zoomSlider.MaxOptical = maxOptical;
            zoomSlider.Max = max;
            zoomSlider.Value = value;
            // The optical part is shown only when it goes beyond 1, i.e. when there is real
            // optical magnification.
            zoomSlider.DisplayOptical = maxOptical > 1;
            zoomSlider.DisplayValue = displayValue;
            DisplayItem(zoomSlider);
        }

        /// <summary>
        /// Draws the on-screen display.
        /// </summary>
        /// <param name="args">The <see cref="GraphicsArgs"/>.</param>
        /// <param name="dest">
        /// The destination <see cref="Rectangle"/> that indicates the boundaries of the display.
        /// </param>
        /// <param name="scrollBarWidth">
        /// The width of any scrollbar.
        /// </param>
        public void Draw(GraphicsArgs args, Rectangle dest, int scrollBarWidth)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            if (Enabled)
            {
                // A second check against the clock, in case painting happens after the time is up
                // but before the timer tick.
                if (DateTime.Now - lastUpdated > displayTime)
                {
                    Hide();
                    return;
                }

                foreach (var item in items)
                {
                    item.Draw(args, dest, scrollBarWidth);
                }
            }
        }

        /// <summary>
        /// Draws the specified message.
        /// </summary>
        /// <param name="args">The <see cref="GraphicsArgs"/>.</param>
        /// <param name="dest">
        /// The destination <see cref="Rectangle"/> that indicates the boundaries of the display.
        /// </param>
        /// <param name="message">The message to display.</param>
        public void DrawMessage(GraphicsArgs args, Rectangle dest, string message)
        {
            DrawMessage(args, dest, message, font, format);
        }

        private void OnUpdated()
        {
            // Updated items refresh the staleness clock used by Draw.
            lastUpdated = DateTime.Now;
            if (Updated != null)
            {
                Updated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Draws the specified message.
        /// </summary>
        /// <param name="args">The <see cref="GraphicsArgs"/>.</param>
        /// <param name="dest">
        /// The destination <see cref="Rectangle"/> that indicates the boundaries of the display.
        /// </param>
        /// <param name="message">The message to display.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="format">The string format to use.</param>
        public static void DrawMessage(GraphicsArgs args, Rectangle dest, string message, Font font, StringFormat format)
        {
            Graphics g = args.Graphics;

            // Measures to ensure that we do not cut-off characters with italics.
            var size = g.MeasureString(message, font, dest.Size, format);
            // Centres the measured block within dest; the offset is relative to dest's size, not
            // its location.
            var start = new PointF((dest.Width - size.Width) / 2, (dest.Height - size.Height) / 2);
            var bounds = new RectangleF(start, size);

            // Fills only the text bounds, so the backing box fits the message and the picture
            // around it stays visible.
            g.FillRectangle(args.BackBrush, bounds);
            g.DrawString(message, font, args.ForeBrush, bounds, format);
        }

        private void osdTimer_Tick(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
