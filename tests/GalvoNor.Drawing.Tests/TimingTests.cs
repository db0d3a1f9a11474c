/*
 * Checks the timing helpers against real sleeps: FrameRate reports the rate of its latest interval
 * between ticks, and RateLimiter raises LimitExceeded once the posts within its span go past the
 * limit.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class TimingTests
    {
        [Fact]
        public void FrameRateIsThatOfTheLastInterval()
        {
            var rate = new FrameRate();
            Assert.Equal(float.PositiveInfinity, rate.FramesPerSecond);
            Thread.Sleep(20);
            rate.Tick();
            Thread.Sleep(100);
            rate.Tick();
            // The last interval is about 100 ms, or about 10 FPS, so the range allows slow sleeps
            // but rules out the earlier 20 ms interval, which would give 50 FPS.
            Assert.InRange(rate.FramesPerSecond, 5f, 10.5f);
            Assert.Matches(new Regex(@"^\d\d\W\d\d FPS$"), rate.ToString());
        }

        [Fact]
        public void LimitIsExceededByMorePostsThanTheLimitWithinTheSpan()
        {
            var limiter = new RateLimiter();
            int exceeded = 0;
            limiter.LimitExceeded += (s, e) => exceeded++;
            for (int i = 0; i < 3; i++)
            {
                limiter.Post();
            }
            Assert.Equal(0, exceeded);
            // The fourth post is the first over the default limit, and the three posts after it do
            // not raise the event again.
            limiter.Post();
            Assert.Equal(1, exceeded);
            for (int i = 0; i < 3; i++)
            {
                limiter.Post();
            }
            Assert.Equal(1, exceeded);

            // Posts older than the span are no longer counted.
            limiter.Limit = 1;
            limiter.Span = TimeSpan.FromMilliseconds(50);
            Thread.Sleep(100);
            limiter.Post();
            Thread.Sleep(100);
            limiter.Post();
            Assert.Equal(1, exceeded);
            // Each earlier post is 100 ms old and has left the 50 ms span, but this post follows
            // at once, so two posts fall within the span.
            limiter.Post();
            Assert.Equal(2, exceeded);
        }
    }
}
