using System;
using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Represents a changeable part that includes
    /// only ImageControl's settings.
    /// </summary>
    [Serializable]
    public class ImageControlSettings
    {
        public ColorMode ColorMode { get; set; }

        public int Brightness { get; set; }
        public int Saturation { get; set; }
        public int TintAmount { get; set; }

        public int Contrast { get; set; }
        public int GrayscaleContrast { get; set; }
        public int ContrastOffset { get; set; }
        public int ThresholdOffset { get; set; }

        public bool Inverted { get; set; }

        #region Constructors

        public ImageControlSettings()
        {
            ColorMode = ColorMode.Color;
            // Starting values come from the application settings. ColorMode and Inverted do not.
            var settings = GalvoNor.Drawing.Properties.Settings.Default;
            this.Brightness = settings.InitialBrightness;
            this.Contrast = settings.InitialContrast;
            this.ContrastOffset = settings.InitialContrastOffset;
            this.GrayscaleContrast = settings.InitialGrayscaleContrast;
            this.Saturation = settings.InitialSaturation;
            this.ThresholdOffset = settings.InitialThresholdOffset;
            this.TintAmount = settings.InitialTintAmount;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the initial values on the control.
        /// </summary>
        public void TrySetInitialValues(IImageControl control)
        {
            // This pushes the setting defaults to the control but leaves this object's fields
            // unchanged.
            var setting = GalvoNor.Drawing.Properties.Settings.Default;
            control.SetBrightness(setting.InitialBrightness);
            control.SetContrast(setting.InitialContrast);
            control.SetContrastOffset(setting.InitialContrastOffset);
            control.SetGrayscaleContrast(
                setting.ContrastPercentile,
                setting.InitialGrayscaleContrast);
            control.SetSaturation(setting.InitialSaturation);
            control.SetThresholdOffset(setting.InitialThresholdOffset);
            control.SetTintAmount(setting.InitialTintAmount);
        }

        /// <summary>
        /// Tries to set brightness, taking the control's value on failure.
        /// </summary>
        public void TrySetBrightness(IImageControl control)
        {
            // Only ArgumentException is handled, by taking the control's current value. Other
            // exceptions propagate.
            try { control.SetBrightness(this.Brightness); }
            catch (ArgumentException) { this.Brightness = control.Brightness; }
        }

        /// <summary>
        /// Tries to set saturation, taking the control's value on failure.
        /// </summary>
        public void TrySetSaturation(IImageControl control)
        {
            try { control.SetSaturation(this.Saturation); }
            catch (ArgumentException) { this.Saturation = control.Saturation; }
        }

        /// <summary>
        /// Tries to set tint amount, taking the control's value on failure.
        /// </summary>
        public void TrySetTintAmount(IImageControl control)
        {
            try { control.SetTintAmount(TintAmount); }
            catch (ArgumentException) { this.TintAmount = control.TintAmount; }
        }

        /// <summary>
        /// Tries to set contrast, taking the control's value on failure.
        /// </summary>
        public void TrySetContrast(IImageControl control)
        {
            try { control.SetContrast(this.Contrast); }
            catch (ArgumentException) { this.Contrast = control.Contrast; }
        }

        /// <summary>
        /// Tries to set grayscale contrast, taking the control's value on failure.
        /// </summary>
        public void TrySetGrayscaleContrast(IImageControl control)
        {
            try
            {
                // The percentile always comes from the application settings, not from this object.
                control.SetGrayscaleContrast(
                    GalvoNor.Drawing.Properties.Settings.Default.ContrastPercentile,
                    this.GrayscaleContrast);
            }
            catch (ArgumentException) { this.GrayscaleContrast = control.GrayscaleContrast; }
        }

        /// <summary>
        /// Tries to set contrast offset, taking the control's value on failure.
        /// </summary>
        public void TrySetContrastOffset(IImageControl control)
        {
            try { control.SetContrastOffset(this.ContrastOffset); }
            catch (ArgumentException) { this.ContrastOffset = control.ContrastOffset; }
        }

        /// <summary>
        /// Tries to set threshold offset, taking the control's value on failure.
        /// </summary>
        public void TrySetThresholdOffset(IImageControl control)
        {
            try { control.SetThresholdOffset(this.ThresholdOffset); }
            catch (ArgumentException) { this.ThresholdOffset = control.ThresholdOffset; }
        }

        #endregion
    }
}
