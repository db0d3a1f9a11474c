namespace GalvoNor.Drawing
{
    /// <summary>
    /// Specifies the style of a <see cref="ReadingGuide"/>.
    /// </summary>
    public enum ReadingGuideStyle
    {
        None,
        HorizontalLines,
        HorizontalBlinds,
        VerticalLines,
        VerticalBlinds
    }
}
