using System;
using GalvoNor.Drawing;
using GalvoNor.Drawing.Properties;

namespace GalvoNor.Camera
{
    /// <summary>
    /// Represents a changeable part that includes
    /// only CameraTarget's settings.
    /// </summary>
    [Serializable]
    public class CameraTargetSettings : ImageControlSettings
    {
        /// <summary>
        /// A zoom of 1.0 is the default and means no magnification.
        /// </summary>
        public float Zoom { get; set; }

        public CameraTargetSettings()
        {
            Zoom = 1.0f;
        }
    }
}
