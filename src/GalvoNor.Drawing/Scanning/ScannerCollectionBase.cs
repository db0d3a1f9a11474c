namespace GalvoNor.Scanning
{
  using System.Collections.ObjectModel;

  /// <summary>
  /// Forms the base class for collections of scanners keyed by their ID.
  /// </summary>
  public abstract class ScannerCollectionBase : KeyedCollection<string, IScannerIdentifier>, IScannerCollection
  {
    /// <summary>
    /// Updates the scanner collection.
    /// </summary>
    public abstract void Update();

    /// <summary>
    /// Creates a scanner instance for the specified scanner.
    /// </summary>
    /// <param name="id">The ID of the scanner for which to create the instance.</param>
    /// <returns>The scanner instance.</returns>
    public abstract IScanner CreateScanner(IScannerIdentifier id);

    /// <summary>
    /// Initializes an instance of the <see cref="ScannerCollectionBase"/> class.
    /// </summary>
    public ScannerCollectionBase()
    {
    }    

    /// <summary>
    /// Gets the key for the specified scanner identifier.
    /// </summary>
    /// <param name="item">The scanner identifier.</param>
    /// <returns>The ID of the scanner.</returns>
    protected override string GetKeyForItem(IScannerIdentifier item)
    {
      // Items are indexed by ID, so adding a second item with an ID already present throws
      // ArgumentException. Contains(id) and this[id] match on ID with the default string comparer,
      // which is case-sensitive.
      return item.ID;
    }
  }
}
