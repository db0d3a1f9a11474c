namespace GalvoNor.Scanning
{
  /// <summary>
  /// Identifies a scanner that can be created.
  /// </summary>
  public interface IScannerIdentifier
  {
    string Name { get; }

    string ID { get; }
  }
}
