/*
 * Measures the time between successive Tick calls and reports it as frames per second. The first
 * Tick measures from construction.
 */
namespace GalvoNor.Drawing {
	using System;
	using System.Globalization;
	
	public sealed class FrameRate {
		
		public DateTime LastTick { get; private set; }
		public TimeSpan Span { get; private set; }
		
		public FrameRate() {
			LastTick = DateTime.Now;
		}
		
		public void Tick() {
			DateTime now = DateTime.Now;
			Span = now - LastTick;
			LastTick = now;
		}
		
		public float FramesPerSecond {
			get {
				// Span is zero before the first Tick, or when two ticks read the same clock value.
				if (this.Span.TotalMilliseconds == 0) {
					return float.PositiveInfinity;
				} else {
					// Example: a 20 ms span gives 50 FPS.
					return (float)(1000 / this.Span.TotalMilliseconds);
				}
			}
		}
		
		public override string ToString() {
			return string.Format(CultureInfo.CurrentCulture, "{0:00.00} FPS", FramesPerSecond);
		}
	}
}
