namespace GalvoNor.Drawing
{
    /// <summary>
    /// Marks a control that shows a camera.
    /// </summary>
    public interface ICameraControl
    {
    }
}
