using System.Drawing;

namespace GalvoNor.Camera
{
    /// <summary>
    /// Specifies the resolutions of a camera.
    /// </summary>
    public interface ICameraSettings
    {
        Size LiveResolution { get; }

        Size StillPreviewResolution { get; }

        Size StillResolution { get; }
    }
}
