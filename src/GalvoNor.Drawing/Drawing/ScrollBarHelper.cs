using System;
using System.Windows.Forms;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Contains methods for assisting with scrollbars.
    /// </summary>
    public static class ScrollBarHelper
    {
        /// <summary>
        /// Shifts the value of the <see cref="ScrollBar"/>.
        /// </summary>
        /// <param name="scrollBar">The <see cref="ScrollBar"/> to shift.</param>
        /// <param name="amount">The amount to shift.</param>
        public static void Shift(this System.Windows.Forms.ScrollBar scrollBar, int amount)
        {
            if (scrollBar == null)
            {
                throw new ArgumentNullException("scrollBar");
            }
            // Clamps rather than assigning directly, because the WinForms ScrollBar throws when
            // Value leaves Minimum..Maximum.
            SetBoundedValue(scrollBar, scrollBar.Value + amount);
        }

        /// <summary>
        /// Sets the valid value range.
        /// </summary>
        /// <param name="scrollBar">The <see cref="ScrollBar"/> to set the range of.</param>
        /// <param name="min">The minimum valid value.</param>
        /// <param name="max">The maximum visible value.</param>
        public static void SetValueBounds(this System.Windows.Forms.ScrollBar scrollBar, int min, int max)
        {
            if (scrollBar == null)
            {
                throw new ArgumentNullException("scrollBar");
            }

            // The page step is kept here, because the LargeChange getter is capped by the old
            // range until Minimum and Maximum are set.
            int largeChange;
            // An empty range leaves nothing to scroll, so the bar is disabled and LargeChange
            // drops to 1 so the clamp in SetBoundedValue still yields min.
            if (min == max)
            {
                largeChange = 1;
                scrollBar.Enabled = false;
            }
            else
            {
                if (scrollBar is HScrollBar)
                {
                    // A page step is a tenth of the bar's own length, e.g. a 400-pixel-wide bar
                    // pages by 40.
                    largeChange = scrollBar.Width / 10;
                }
                else
                {
                    largeChange = scrollBar.Height / 10;
                }
                scrollBar.Enabled = true;
            }
            scrollBar.LargeChange = largeChange;
            // SmallChange is half a page; with LargeChange 1 this is 0 by integer division.
            scrollBar.SmallChange = largeChange / 2;
            scrollBar.Minimum = min;
            // WinForms never lets the user drag past Maximum - LargeChange + 1, so Maximum is
            // padded to make max reachable. With max 500 and LargeChange 40, Maximum is 539 and
            // the top reachable value is 500.
            scrollBar.Maximum = max + largeChange - 1;
        }

        /// <summary>
        /// Sets the value while keeping it in the valid range.
        /// </summary>
        /// <param name="scrollBar">The <see cref="ScrollBar"/>.</param>
        /// <param name="value">The value to set.</param>
        /// <param name="allowMax">
        /// <see langword="true"/> to allow the <see cref="ScrollBar"/> to be set to
        /// the <see cref="ScrollBar.Maximum"/> value instead of just the 
        /// <see cref="ScrollBar.Maximum"/> minus the <see cref="ScrollBar.LargeChange"/>; 
        /// otherwise, <see langword="false"/>.
        /// </param>
        public static void SetBoundedValue(this System.Windows.Forms.ScrollBar scrollBar, int value, bool allowMax = false)
        {
            if (scrollBar == null)
            {
                throw new ArgumentNullException("scrollBar");
            }

            int max;
            if (allowMax)
            {
                // Allows setting to the absolute maximum value.
                max = scrollBar.Maximum;
            }
            else
            {
                // The largest value that scrollbar will actually be set to.
                max = scrollBar.Maximum + 1 - scrollBar.LargeChange;
            }

            // The minimum is applied first, so if the range is inverted the maximum wins.
            if (value < scrollBar.Minimum)
            {
                value = scrollBar.Minimum;
            }
            if (value > max)
            {
                value = max;
            }
            scrollBar.Value = value;
        }
    }
}
