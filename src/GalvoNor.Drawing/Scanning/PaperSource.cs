namespace GalvoNor.Scanning
{
  /// <summary>
  /// Specifies where a scanner takes its paper from.
  /// </summary>
  public enum PaperSource
  {
    None,
    Flatbed,
    AutomaticDocumentFeeder,
    SheetFeed,
    TransparencyAdapter,
    Camera
  }
}
