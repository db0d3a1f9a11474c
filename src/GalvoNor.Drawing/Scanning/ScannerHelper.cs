namespace GalvoNor.Scanning
{
  using System;
  using System.Collections.ObjectModel;
  using System.Drawing;
  using System.Linq;
  using GalvoNor.Drawing;
  using GalvoNor.Drawing.Properties;

  /// <summary>
  /// Provides extension methods to the <see cref="IScanner"/> interface.
  /// </summary>
  public static class ScannerHelper
  {
    /// <summary>
    /// Sets the color format of the scanner to the best available, with a preference
    /// of <see cref="ColorFormat.Color"/> over <see cref="ColorFormat.Grayscale"/> 
    /// over <see cref="ColorFormat.BlackAndWhite"/>.
    /// </summary>
    /// <param name="scanner">The scanner to adjust.</param>
    public static void SetBestColorFormat(this IScanner scanner)
    {
      // Supported formats depend on the paper source, so set PaperSource before calling. If none
      // of the three is offered, ColorFormat is left unchanged.
      ReadOnlyCollection<ColorFormat> formats = scanner.GetSupportedColorFormats(scanner.PaperSource);

      // try color
      if (formats.Contains(ColorFormat.Color))
      {
        scanner.ColorFormat = ColorFormat.Color;
      }

      // try grayscale
      else if (formats.Contains(ColorFormat.Grayscale))
      {
        scanner.ColorFormat = ColorFormat.Grayscale;
      }

      // try black and white
      else if (formats.Contains(ColorFormat.BlackAndWhite))
      {
        scanner.ColorFormat = ColorFormat.BlackAndWhite;
      }
    }

    /// <summary>
    /// Sets the resolution of the scanner to the provided DPI value.
    /// </summary>
    /// <param name="scanner">The scanner to adjust.</param>
    /// <param name="resolution">
    /// The resolution in DPI. This value will be adjusted to the closest value
    /// that the scanner allows.
    /// </param>
    public static void SetResolution(this IScanner scanner, Int32 resolution)
    {
      ReadOnlyCollection<Int32> resolutions = scanner.GetSupportedResolutions(scanner.PaperSource);
      // The search starts from a supported value, so only an offered resolution can be chosen.
      Int32 closest = resolutions.FirstOrDefault();

      foreach (Int32 res in resolutions)
      {
        // The strict comparison keeps the first of two equally close values. Requesting 400 from
        // 150, 300 and 600 gives 300.
        if (Math.Abs(resolution - res) < Math.Abs(resolution - closest))
        {
          closest = res;
        }
      }

      scanner.Resolution = closest;
    }

    /// <summary>
    /// Sets the scanner's scanning area to the provided predefined paper size
    /// or to the maximum size possible for the scanner.
    /// </summary>
    /// <param name="scanner">The scanner to adjust.</param>
    /// <param name="size">
    /// A <see cref="PaperSize"/> for the scan size, or <see cref="PaperSize.Maximum"/>
    /// to scan the entire scanner bed.
    /// </param>
    public static void SetScanArea(this IScanner scanner, PaperSize size)
    {
      // Resolution is read here, so SetResolution must run before this for the area to match.
      Int32 resolution = scanner.Resolution;
      Size bed = scanner.GetBedSize(scanner.PaperSource);

      Size paperSize;
      if (PaperSizes.IsValid(size))
      {
        Size pageThou = PaperSizes.GetSizeInThou(size);

        // The size of the paper source must be less that or equal to the bed size in order
        // to scan the paper.
        if (bed.Width < pageThou.Width || bed.Height < pageThou.Height)
        {
          // This is thrown when the page exceeds the bed in either direction. Both sizes are in
          // thousandths of an inch.
          throw new InvalidOperationException(Resources.PaperSizeLargerThanScannerBed);
        }

        paperSize = pageThou;
      }
      else if (size == PaperSize.Maximum)
      {
        paperSize = bed;
      }
      else
      {
        throw new InvalidOperationException(Resources.InvalidPaperSize);
      }

      // Thousandths of an inch become pixels at the current resolution: 8500 x 11000 at 300 DPI
      // gives 2550 x 3300. Integer division truncates any remainder.
      paperSize.Width = paperSize.Width * resolution / 1000;
      paperSize.Height = paperSize.Height * resolution / 1000;
      scanner.ScanArea = paperSize;
    }

    /// <summary>
    /// Determines whether the resolution is within the recommended range for OCR.
    /// </summary>
    /// <remarks>
    /// The DPI should be from 150-400 for accurate OCR results
    /// </remarks>
    public static bool IsInRecommendedRangeForOcr(int dpi)
    {
        // Both ends are inclusive.
        return dpi >= 150 && dpi <= 400;
    }
  }
}
