/*
 * Maps the PaperSize enum to fixed sizes in millimetres and in thousandths of an inch, and back
 * again. The Automatic, Manual and Maximum values carry no size: IsValid filters them out before
 * any table lookup, and the lookups throw for them. GetSizesFromThou lists the sizes that fit
 * inside a given area, and GetPaperSizeFrom* turns an exact size back into its enum value.
 */
namespace GalvoNor.Drawing {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Drawing;
	
	using Properties;
	
	public static class PaperSizes {
		
		/// <summary>
		/// Builds a new array on each call, so a caller that changes it affects no other caller.
		/// </summary>
		public static PaperSize[] ValidSizes {
			get {
				return new PaperSize[] {
					PaperSize.A0,
					PaperSize.A1,
					PaperSize.A2,
					PaperSize.A3,
					PaperSize.A4,
					PaperSize.B0,
					PaperSize.B1,
					PaperSize.B2,
					PaperSize.B3,
					PaperSize.B4,
					PaperSize.Letter,
					PaperSize.Legal,
					PaperSize.Ledger,
					PaperSize.Tabloid,
				};
			}
		}

		public static ReadOnlyCollection<PaperSize> GetSizesFromMm(Size mm) {
			// Units rounds each side to the nearest thou before the comparison.
			Size thou = Units.MmToThou(mm);
			return GetSizesFromThou(thou);
		}
		
		/// <summary>
		/// Sizes are compared as given and are not rotated. For example, Ledger at 17000x11000 fits
		/// only an area at least 17000 wide.
		/// </summary>
		public static ReadOnlyCollection<PaperSize> GetSizesFromThou(Size thou) {
			List<PaperSize> sizes = new List<PaperSize>();

			// Add this anyway, because if we're told a size then it's the maximum.
			sizes.Add(PaperSize.Maximum);
			
			foreach (PaperSize size in Enum.GetValues(typeof(PaperSize))) {
				if (IsValid(size)) {
					Size inThou = GetSizeInThou(size);
					// Both sides must fit. Matching sizes are added in Enum.GetValues order.
					if (inThou.Width <= thou.Width && inThou.Height <= thou.Height) {
						sizes.Add(size);
					}
				}
			}
			
			return new ReadOnlyCollection<PaperSize>(sizes);
		}
		
		/// <summary>
		/// Each sizeless value must stay in this list, or the lookups below will throw for it.
		/// </summary>
		public static bool IsValid(PaperSize size) {
			switch (size) {
			case PaperSize.Automatic:
			case PaperSize.Manual:
			case PaperSize.Maximum:
				return false;
				
			default:
				return true;
			}
		}
		
		/// <summary>
		/// Only an exact match in the same orientation counts. If nothing matches, the result is
		/// Manual.
		/// </summary>
		public static PaperSize GetPaperSizeFromMm(Size mm) {
			foreach (PaperSize size in Enum.GetValues(typeof(PaperSize))) {
				if (IsValid(size)) {
					Size sizeInMm = GetSizeInMm(size);
					if (sizeInMm.Equals(mm)) {
						return size;
					}
				}
			}
			
			return PaperSize.Manual;
		}
		
		public static PaperSize GetPaperSizeFromThou(Size thou) {
			foreach (PaperSize size in Enum.GetValues(typeof(PaperSize))) {
				if (IsValid(size)) {
					Size sizeInThou = GetSizeInThou(size);
					if (sizeInThou.Equals(thou)) {
						return size;
					}
				}
			}
			
			return PaperSize.Manual;
		}

		/// <summary>
		/// Sizes are width by height and portrait, except Ledger, which is landscape.
		/// </summary>
		public static Size GetSizeInMm(PaperSize size) {
			switch (size) {
			case PaperSize.A0:
				return new Size(841, 1189);
			case PaperSize.A1:
				return new Size(594, 841);
			case PaperSize.A2:
				return new Size(420, 594);
			case PaperSize.A3:
				return new Size(297, 420);
			case PaperSize.A4:
				return new Size(210, 297);
				
			case PaperSize.B0:
				return new Size(1000, 1414);
			case PaperSize.B1:
				return new Size(707, 1000);
			case PaperSize.B2:
				return new Size(500, 707);
			case PaperSize.B3:
				return new Size(353, 500);
			case PaperSize.B4:
				return new Size(250, 353);
				
			case PaperSize.Letter:
				return new Size(216, 279);
			case PaperSize.Legal:
				return new Size(216, 356);
			case PaperSize.Ledger:
				return new Size(432, 279);
			case PaperSize.Tabloid:
				return new Size(279, 432);

			default:
				// Any value without a table entry, including Automatic, Manual and Maximum, ends
				// here.
				throw new InvalidEnumArgumentException("size", (int)size, typeof(PaperSize));
			}
		}
		
		/// <summary>
		/// Entries must stay in step with GetSizeInMm, with both ordered as width by height.
		/// </summary>
		public static Size GetSizeInThou(PaperSize size) {
			switch (size) {
			case PaperSize.A0:
				return new Size(33110, 46810);
			case PaperSize.A1:
				return new Size(23390, 33110);
			case PaperSize.A2:
				return new Size(16540, 23390);
			case PaperSize.A3:
				return new Size(11690, 16540);
			case PaperSize.A4:
				return new Size(8270, 11690);
				
			case PaperSize.B0:
				return new Size(39370, 55670);
			case PaperSize.B1:
				return new Size(27830, 39370);
			case PaperSize.B2:
				return new Size(19690, 27830);
			case PaperSize.B3:
				return new Size(13900, 19690);
			case PaperSize.B4:
				return new Size(9840, 13900);
				
			case PaperSize.Letter:
				return new Size(8500, 11000);
			case PaperSize.Legal:
				return new Size(8500, 14000);
			case PaperSize.Ledger:
				return new Size(17000, 11000);
			case PaperSize.Tabloid:
				return new Size(11000, 17000);

			default:
				throw new InvalidEnumArgumentException("size", (int)size, typeof(PaperSize));
			}
		}
	}
}
