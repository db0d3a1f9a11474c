using System;

namespace GalvoNor.Camera
{
    /// <summary>
    /// Represents an event argument that contains
    /// a motion value.
    /// </summary>
    public class MotionEventArgs : EventArgs
    {
        /// <summary>
        /// A motion value used for auto frequency control.
        /// </summary>
        public float Motion { get; protected set; }

        /// <summary>
        /// Indicates that image should be invalidated.
        /// </summary>
        public bool Invalidate { get; protected set; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MotionEventArgs class.
        /// </summary>
        /// <param name="motion">
        /// Initial value for Motion property.
        /// </param>
        /// <param name="invalidate">
        /// Initial value for Invalidate property.
        /// </param>
        public MotionEventArgs(float motion, bool invalidate)
        {
            // Motion feeds auto frequency control, and Invalidate requests a redraw of the image.
            Motion = motion;
            Invalidate = invalidate;
        }

        #endregion
    }
}
