using System;
using System.Runtime.Serialization;
using GalvoNor.Drawing.Properties;

namespace GalvoNor.Camera
{
    /// <summary>
    /// The exception that is thrown when camera error occured.
    /// </summary>
    [Serializable]
    public class CameraException : Exception
    {
        #region Constants

        /// <summary>
        /// Indicates that driver exited with an unknown error.
        /// </summary>
        public const int ErrorGenFailure = 31; // ERROR_GEN_FAILURE

        /// <summary>
        /// Indicates that driver takes too long to respond.
        /// </summary>
        public const int ErrorSemTimeout = 121; // ERROR_SEM_TIMEOUT

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CameraException class.
        /// </summary>
        public CameraException()
            : base(Resources.ErrorControllingCamera)
        { }

        /// <summary>
        /// Initializes a new instance of the CameraException class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">A string that describes the error.</param>
        public CameraException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the CameraException class
        /// with a specified error message and a reference to the inner
        /// exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        /// A string that describes the error.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception,
        /// or a null reference if no inner exception is specified.
        /// </param>
        public CameraException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Initializes a new instance of the CameraException class
        /// with serialized data.
        /// </summary>
        /// <param name="info">
        /// The SerializationInfo that holds the serialized object data
        /// about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The StreamingContext that contains contextual information
        /// about the source or destination.
        /// </param>
        protected CameraException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        #endregion
    }
}
