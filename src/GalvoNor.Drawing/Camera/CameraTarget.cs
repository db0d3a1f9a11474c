namespace GalvoNor.Camera
{
    /// <summary>
    /// Specifies the medium the camera is pointed at.
    /// </summary>
    public enum CameraTarget
    {
        Automatic,
        Document,
        Distance,
        Self
    }
}
