namespace GalvoNor.Camera
{
    /// <summary>
    /// Specifies how the camera image is drawn in the viewport.
    /// </summary>
    public enum CameraImageDrawMode
    {
        Clipped,
        Full,
        Capture,
        VirtualXY
    }
}
