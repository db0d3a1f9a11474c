namespace GalvoNor
{
    /// <summary>
    /// Specifies how the camera image is coloured.
    /// </summary>
    /// <remarks>
    /// It lies in <c>GalvoNor</c> itself, where it is found before
    /// System.Drawing.Imaging.ColorMode.
    /// </remarks>
    public enum ColorMode
    {
        Color,
        Grayscale,
        AdaptiveGrayscale,
        Binary,
        Tint
    }
}
