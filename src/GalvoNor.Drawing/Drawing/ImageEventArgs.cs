using System;
using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents an event argument that contains an image.
    /// </summary>
    public class ImageEventArgs : EventArgs
    {
        /// <summary>
        /// Image returned.
        /// </summary>
        public Image Image { get; private set; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ImageEventArgs class.
        /// </summary>
        public ImageEventArgs(Image image)
        {
            // The image is stored as given. This class does not dispose it.
            Image = image;
        }

        #endregion
    }

    /// <summary>
    /// Represents an event argument that contains a stream.
    /// </summary>
    public class StreamEventArgs : EventArgs
    {
        /// <summary>
        /// Stream returned.
        /// </summary>
        public System.IO.Stream Stream { get; private set; }

        public StreamEventArgs(System.IO.Stream stream)
        {
            // The stream is stored as given; its position and ownership are left to the sender.
            Stream = stream;
        }
    }

    /// <summary>
    /// Provides data for exception events.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// The exception instance sent by the event sender.
        /// </summary>
        public Exception Exception { get; private set; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ExceptionEventArgs class.
        /// </summary>
        public ExceptionEventArgs(Exception ex)
        {
            // The exception is stored as given and may be null.
            Exception = ex;
        }

        #endregion
    }
}
