namespace GalvoNor.Drawing
{
    /// <summary>
    /// Specifies a clockwise rotation by quarter turns.
    /// </summary>
    public enum RotationType
    {
        None,
        Rotation90,
        Rotation180,
        Rotation270
    }
}
