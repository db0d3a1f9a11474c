/*
 * Checks fixed facts of the library's supporting types: every public static string on Resources is
 * filled in, Settings.Default carries the expected initial camera values, CameraException has a
 * default message, and ProgressEventArgs computes a percentage and rejects progress past its
 * total. The tests share no state.
 */
using System;
using System.Linq;
using System.Reflection;
using GalvoNor.Camera;
using GalvoNor.Drawing.Properties;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class MessagesTests
    {
        [Fact]
        public void EveryResourceStringHasItsText()
        {
            // Reflection collects only the public static string properties. The count of 119
            // therefore changes whenever a resource string is added or removed, and must be
            // updated with it.
            var strings = typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToList();
            Assert.Equal(119, strings.Count);
            foreach (var property in strings)
            {
                // The property name is the failure message, so an empty entry is reported by name.
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }
            Assert.Equal("No camera.", Resources.NoCamera);
            Assert.Equal("Horizontal blinds", Resources.ReadingGuideStyle_HorizontalBlinds);
            Assert.Equal("Black on yellow", Resources.ColorComboType_BlackOnYellow);
        }

        [Fact]
        public void SettingsHaveTheirDefaults()
        {
            var settings = Settings.Default;
            Assert.Equal(new[] { 30, 0, -32, 0, -3, 40, 60, 40, 0 }, new[]
            {
                settings.ContrastPercentile, settings.InitialContrast, settings.InitialContrastOffset,
                settings.InitialSaturation, settings.InitialThresholdOffset, settings.MotionPixelThreshold,
                settings.InitialTintAmount, settings.InitialGrayscaleContrast, settings.InitialBrightness,
            });
        }

        [Fact]
        public void CameraExceptionHasTheDefaultMessage()
        {
            Assert.Equal("Error controlling the camera.", new CameraException().Message);
        }

        [Fact]
        public void ProgressRefusesMoreThanTheTotalAndGivesAPercentage()
        {
            // Percentage is progress over total times 100, so 50 of 200 gives 25. A zero total
            // yields 100. A negative progress is not clamped, so -1 of 2 gives -50.
            Assert.Equal(25, new ProgressEventArgs(50, 200).Percentage);
            Assert.Equal(100, new ProgressEventArgs(0, 0).Percentage);
            Assert.Equal(-50, new ProgressEventArgs(-1, 2).Percentage);
            // Only progress above the total throws, and the check on ParamName ties this test to
            // the constructor's parameter name.
            Assert.Equal("progress", Assert.Throws<ArgumentOutOfRangeException>(() => new ProgressEventArgs(3, 2)).ParamName);
        }
    }
}
