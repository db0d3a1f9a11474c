namespace GalvoNor.Scanning
{
  /// <summary>
  /// Specifies the colour format of a scan.
  /// </summary>
  public enum ColorFormat
  {
    Color,
    Grayscale,
    BlackAndWhite
  }
}
