namespace GalvoNor.Drawing
{
    /// <summary>
    /// Specifies a paper size. <see cref="PaperSizes"/> holds the dimensions of the fixed ones.
    /// </summary>
    public enum PaperSize
    {
        Automatic,
        Manual,
        Maximum,
        A0,
        A1,
        A2,
        A3,
        A4,
        B0,
        B1,
        B2,
        B3,
        B4,
        Letter,
        Legal,
        Ledger,
        Tabloid
    }
}
