namespace GalvoNor.Scanning
{
  /// <summary>
  /// Represents a collection of scanners.
  /// </summary>
  public interface IScannerCollection
  {
  }
}
