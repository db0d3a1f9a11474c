namespace GalvoNor.Camera
{
    /// <summary>
    /// Represents the method that receives a motion value posted to the UI thread.
    /// </summary>
    public delegate void MotionEventHandler(float motion, bool invalidate);
}
