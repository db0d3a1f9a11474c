using System.Drawing;

namespace GalvoNor.Camera
{
    /// <summary>
    /// Specifies camera settings.
    /// </summary>
    public class CameraSettings : ICameraSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraSettings"/> class.
        /// </summary>
        /// <param name="live">The live resolution.</param>
        /// <param name="preview">The still preview resolution.</param>
        /// <param name="still">The still resolution.</param>
        public CameraSettings(Size live, Size preview, Size still)
        {
            // The three sizes are fixed at construction and can't change afterwards.
            LiveResolution = live;
            StillPreviewResolution = preview;
            StillResolution = still;
        }

        /// <summary>
        /// Gets the live resolution of this <see cref="CameraSettings"/>.
        /// </summary>
        public Size LiveResolution
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the still preview resolution.
        /// </summary>
        public Size StillPreviewResolution
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the still resolution of this <see cref="CameraSettings"/>.
        /// </summary>
        public Size StillResolution
        {
            get;
            private set;
        }
    }
}
