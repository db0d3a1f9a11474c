/*
 * Names two framework options, TensorFlow and PyTorch, as enum values 0 and 1.
 */
namespace GalvoNor.Drawing
{
    public enum DocumentDetectorModelFrameworkType
    {
        TensorFlow,
        PyTorch
    }
}
