using System;
using System.Collections.Generic;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Provides a simple method that limits # of visits in a period.
    /// </summary>
    public class RateLimiter
    {
        /// <summary>
        /// Occurs when # of visits became greater than limit within a period.
        /// </summary>
        public event EventHandler LimitExceeded;

        /// <summary>
        /// Number of # of visits limited.
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// Visit time list.
        /// </summary>
        List<DateTime> times = new List<DateTime>();

        /// <summary>
        /// Duration this limiter limits # of visits.
        /// </summary>
        public TimeSpan Span { get; set; }

        /// <summary>
        /// Initializes a new instance of the RateLimiter class.
        /// </summary>
        public RateLimiter()
        {
            // With the defaults, a fourth Post within 7 seconds raises LimitExceeded.
            Limit = 3;
            Span = TimeSpan.FromSeconds(7.0);
        }

        /// <summary>
        /// Records a visit, and counts visits within a period.
        /// </summary>
        public void Post()
        {
            DateTime now = DateTime.Now;
            // Entries older than Span are dropped before counting, so only the sliding window
            // counts.
            times.RemoveAll(x => now - x > Span);
            times.Add(now);

            // The count must strictly exceed Limit. The list is cleared first, so the event fires
            // once and then a fresh Limit+1 posts are needed.
            if (times.Count > Limit)
            {
                times.Clear();
                if (LimitExceeded != null)
                    LimitExceeded(this, EventArgs.Empty);
            }
        }
    }
}
