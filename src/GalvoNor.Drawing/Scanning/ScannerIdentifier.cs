namespace GalvoNor.Scanning
{
  /// <summary>
  /// ID serves as the collection key, so it must be unique among scanners held together.
  /// </summary>
  public class ScannerIdentifier : IScannerIdentifier
  {
    /// <summary>
    /// Gets the display name of the scanner.
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    /// Gets the unique ID of the scanner.
    /// </summary>
    public string ID { get; private set; }

    public ScannerIdentifier(string name, string id)
    {
      Name = name;
      ID = id;
    }

  }
}
