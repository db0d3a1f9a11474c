/*
 * Declares the image adjustments a control exposes, each as a read-only property with its own
 * setter method; SetGrayscaleContrast also takes a percentile, while its property returns the
 * contrast alone.
 */
namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents a control whose image adjustments can be set.
    /// </summary>
    public interface IImageControl
    {
        int Brightness { get; }
        void SetBrightness(int brightness);

        int Contrast { get; }
        void SetContrast(int contrast);

        int Saturation { get; }
        void SetSaturation(int saturation);

        int TintAmount { get; }
        void SetTintAmount(int tintAmount);

        int GrayscaleContrast { get; }
        void SetGrayscaleContrast(int percentile, int contrast);

        int ContrastOffset { get; }
        void SetContrastOffset(int offset);

        int ThresholdOffset { get; }
        void SetThresholdOffset(int offset);
    }
}
