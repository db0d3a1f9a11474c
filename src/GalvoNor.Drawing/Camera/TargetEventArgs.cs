using System;

namespace GalvoNor.Camera
{
    /// <summary>
    /// Represents an event argument that contains a target.
    /// </summary>
    public class TargetEventArgs : EventArgs
    {
        /// <summary>
        /// A target received from event.
        /// </summary>
        public CameraTarget Target { get; protected set; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TargetEventArgs class.
        /// </summary>
        public TargetEventArgs(CameraTarget target)
        {
            Target = target;
        }

        #endregion
    }
}
