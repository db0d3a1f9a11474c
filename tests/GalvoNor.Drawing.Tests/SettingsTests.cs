/*
 * Checks that camera and image-control settings start from the stored defaults and can be pushed
 * to a camera. It also checks that each setting falls back to the control's own value when its new
 * value is refused. RefusingControl throws from every setter, which drives every TrySet call into
 * its fallback. Swapping in a different exception shows that other failures are not absorbed.
 */
using System;
using GalvoNor.Camera;
using GalvoNor.Controls;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// A control that refuses every value, or fails otherwise when told to.
        /// </summary>
        private sealed class RefusingControl : IImageControl
        {
            /// <summary>
            /// Thrown by every setter; an ArgumentOutOfRangeException is a refusal that the
            /// settings absorb.
            /// </summary>
            public Exception Refusal = new ArgumentOutOfRangeException();
            /// <summary>
            /// The getters return the distinct values 1 to 7, so the assertion shows which getter
            /// fed each setting.
            /// </summary>
            public int Brightness { get { return 1; } }
            public int Contrast { get { return 2; } }
            public int Saturation { get { return 3; } }
            public int TintAmount { get { return 4; } }
            public int GrayscaleContrast { get { return 5; } }
            public int ContrastOffset { get { return 6; } }
            public int ThresholdOffset { get { return 7; } }
            public void SetBrightness(int brightness) { throw Refusal; }
            public void SetContrast(int contrast) { throw Refusal; }
            public void SetSaturation(int saturation) { throw Refusal; }
            public void SetTintAmount(int tintAmount) { throw Refusal; }
            public void SetGrayscaleContrast(int percentile, int contrast) { throw Refusal; }
            public void SetContrastOffset(int offset) { throw Refusal; }
            public void SetThresholdOffset(int offset) { throw Refusal; }
        }

        [Fact]
        public void DefaultsComeFromSettingsAndArePushedToTheCamera()
        {
            var settings = new CameraTargetSettings();
            Assert.Equal(1.0f, settings.Zoom);
            Assert.Equal(ColorMode.Color, settings.ColorMode);
            // These match Settings.Default: tint 60, grayscale contrast 40, contrast offset -32
            // and threshold offset -3. Brightness, contrast and saturation start at 0.
            Assert.Equal(new[] { 0, 0, 0, 60, 40, -32, -3 }, new[]
            {
                settings.Brightness, settings.Contrast, settings.Saturation, settings.TintAmount,
                settings.GrayscaleContrast, settings.ContrastOffset, settings.ThresholdOffset,
            });

            using (var canvas = new CanvasControl())
            using (var camera = new TestCamera(canvas))
            {
                // Pushing the initial values also sends the ContrastPercentile of 30 from
                // Settings.Default along with the grayscale contrast.
                settings.TrySetInitialValues(camera);
                Assert.Equal(new[] { 60, 40, 30, -32, -3 }, new[]
                {
                    camera.TintAmount, camera.GrayscaleContrast, camera.ContrastPercentile,
                    camera.ContrastOffset, camera.ThresholdOffset,
                });

                // Grayscale contrast 50 reaches the camera as requested. After TrySetBrightness,
                // however, the setting reads 0 instead of 10, so the camera's value replaced the
                // requested one.
                settings.GrayscaleContrast = 50;
                settings.TrySetGrayscaleContrast(camera);
                settings.Brightness = 10;
                settings.TrySetBrightness(camera);
                Assert.Equal(50, camera.GrayscaleContrast);
                Assert.Equal(0, settings.Brightness);
            }
        }

        [Fact]
        public void EachSettingFallsBackToTheControlsValueWhenRefused()
        {
            var settings = new ImageControlSettings();
            var control = new RefusingControl();
            settings.TrySetBrightness(control);
            settings.TrySetContrast(control);
            settings.TrySetSaturation(control);
            settings.TrySetTintAmount(control);
            settings.TrySetGrayscaleContrast(control);
            settings.TrySetContrastOffset(control);
            settings.TrySetThresholdOffset(control);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, new[]
            {
                settings.Brightness, settings.Contrast, settings.Saturation, settings.TintAmount,
                settings.GrayscaleContrast, settings.ContrastOffset, settings.ThresholdOffset,
            });

            // Any other exception type passes through TrySet instead of being absorbed.
            control.Refusal = new InvalidOperationException();
            Assert.Throws<InvalidOperationException>(() => settings.TrySetBrightness(control));
        }
    }
}
