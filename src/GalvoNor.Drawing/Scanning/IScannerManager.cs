namespace GalvoNor.Scanning
{
  /// <summary>
  /// Manages the creation and destruction of scanner instances.
  /// </summary>
  public interface IScannerManager
  {
  }
}
