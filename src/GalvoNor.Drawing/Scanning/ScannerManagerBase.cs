namespace GalvoNor.Scanning
{
  using System;

  /// <summary>
  /// Manages the creation and destruction of <see cref="IScanner"/> interfaces.
  /// </summary>
  public abstract class ScannerManagerBase : IScannerManager
  {
    /// <summary>
    /// Occurs when a new scanner instance is created.
    /// </summary>
    public event EventHandler ScannerCreated;

    /// <summary>
    /// Occurs when the existing scanner instance is destroyed.
    /// </summary>
    public event EventHandler ScannerDestroyed;

    /// <summary>
    /// Gets the current scanner.
    /// </summary>
    /// <value>
    /// The current scanner, or <see langword="null"/> if a scanner has not yet been
    /// created.
    /// </value>
    public IScanner CurrentScanner
    {
      get;
      protected set;
    }

    /// <summary>
    /// Gets the collection of available scanners.
    /// </summary>
    public ScannerCollectionBase Scanners
    {
      get;
      protected set;
    }

    /// <summary>
    /// Releases all resources used by this instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases the resources used by this instance.
    /// </summary>
    /// <param name="disposing">If <c>true</c>, releases all resources. If 
    /// <c>false</c>, only releases unmanaged API resources.</param>
    protected virtual void Dispose(Boolean disposing)
    {
      // dispose managed resources
      if (disposing)
      {
        // clean up the current scanner
        if (CurrentScanner != null)
        {
          CurrentScanner.Dispose();
          // Clearing the reference makes a second Dispose call skip the scanner.
          CurrentScanner = null;
          if (this.ScannerDestroyed != null)
          {
            this.ScannerDestroyed(this, EventArgs.Empty);
          }
        }
      }
    }

    /// <summary>
    /// Creates a new scanner for the specified ID.
    /// </summary>
    /// <param name="id">
    /// A <see cref="String"/> containing the ID of
    /// the scanner.
    /// </param>
    /// <remarks>
    /// Nothing happens if the scanner was not found in the manager's collection,
    /// or if the current scanner is already the correct one.
    /// </remarks>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="id"/> is <see langword="null"/>.
    /// </exception>
    public void CreateScanner(String id)
    {
      if (id == null)
      {
        throw new ArgumentNullException("id");
      }

      // look for the specified scanner
      if (!Scanners.Contains(id))
      {
        // An ID not in Scanners is ignored silently. Scanners must be set by a derived class
        // before this is called.
        return;
      }

      // only continue if the current scanner is not the correct one
      if (CurrentScanner == null || !String.Equals(CurrentScanner.ID, id))
      {
        // dispose of the current scanner
        if (CurrentScanner != null)
        {
          // The old scanner is disposed before the new one is created, so two instances never
          // exist at once. If creation throws, CurrentScanner stays null.
          CurrentScanner.Dispose();
          CurrentScanner = null;
          if (this.ScannerDestroyed != null)
          {
            this.ScannerDestroyed(this, EventArgs.Empty);
          }
        }

        // create a new driver
        IScannerIdentifier item = Scanners[id];
        CurrentScanner = Scanners.CreateScanner(item);

        // fire the scanner created event
        if (this.ScannerCreated != null)
        {
          // This is raised only when a new instance is placed in CurrentScanner. Asking again for
          // the current ID raises nothing.
          this.ScannerCreated(this, EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ScannerManagerBase"/> class.
    /// </summary>
    protected ScannerManagerBase()
    {
    }
  }
}
