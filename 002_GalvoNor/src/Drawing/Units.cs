namespace GalvoNor.Drawing {
	using System;
	using System.Drawing;

	// Conversion between units, like thou and mm.
	public static class Units {
		/// <summary>
		/// The name says metres, but 0.0254 is inches per millimetre divided by a thousand, so
		/// multiplying thou gives millimetres: 8500 thou is 216 mm.
		/// </summary>
		private const float MetersPerInch = 0.0254f;

		public static int ThouToMm(int thou) {
			return (int)Math.Round(thou * MetersPerInch);
		}
		
		public static Size ThouToMm(Size thou) {
			return new Size(ThouToMm(thou.Width), ThouToMm(thou.Height));
		}

		public static int MmToThou(int mm) {
			// 210 mm becomes 8268 thou after rounding.
			return (int)Math.Round(mm / MetersPerInch);
		}
		
		public static Size MmToThou(Size thou) {
			return new Size(MmToThou(thou.Width), MmToThou(thou.Height));
		}
	}
}
