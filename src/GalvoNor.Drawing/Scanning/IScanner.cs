namespace GalvoNor.Scanning
{
  using System;
  using System.Collections.ObjectModel;
  using System.Drawing;

  /// <summary>
  /// Represents a scanner instance.
  /// </summary>
  public interface IScanner : IDisposable
  {
    /// <summary>
    /// Gets the ID of the scanner, as its <see cref="IScannerIdentifier"/> gives it.
    /// </summary>
    string ID { get; }

    PaperSource PaperSource { get; }

    ColorFormat ColorFormat { get; set; }

    /// <summary>
    /// Gets or sets the resolution in DPI.
    /// </summary>
    Int32 Resolution { get; set; }

    /// <summary>
    /// Gets or sets the scanned area in pixels.
    /// </summary>
    Size ScanArea { get; set; }

    ReadOnlyCollection<ColorFormat> GetSupportedColorFormats(PaperSource source);

    ReadOnlyCollection<Int32> GetSupportedResolutions(PaperSource source);

    /// <summary>
    /// Gets the bed size of the paper source in thousandths of an inch.
    /// </summary>
    Size GetBedSize(PaperSource source);
  }
}
