namespace GalvoNor.Drawing {
	using System;
	using System.Drawing;

	// Conversion between units, like thou and mm.
	public static class Units {
		/// <summary>
		/// A thou is a thousandth of an inch, 0.0254 mm, so 8500 thou is 216 mm.
		/// </summary>
		private const float MillimetersPerThou = 0.0254f;

		public static int ThouToMm(int thou) {
			return (int)Math.Round(thou * MillimetersPerThou);
		}
		
		public static Size ThouToMm(Size thou) {
			return new Size(ThouToMm(thou.Width), ThouToMm(thou.Height));
		}

		public static int MmToThou(int mm) {
			// 210 mm becomes 8268 thou after rounding.
			return (int)Math.Round(mm / MillimetersPerThou);
		}
		
		public static Size MmToThou(Size mm) {
			return new Size(MmToThou(mm.Width), MmToThou(mm.Height));
		}
	}
}
