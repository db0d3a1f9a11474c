/*
 * Tests the scanning layer with a test scanner whose formats, resolutions and bed size each test
 * sets directly, a collection that lists the same two scanners, and a manager built on it. The
 * manager tests follow which scanner is current and the order of the created and destroyed events.
 * The helper tests check how a colour format, a resolution and a scan area are chosen from what
 * the scanner reports, and which inputs are refused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using GalvoNor.Scanning;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class ScanningTests
    {
        /// <summary>
        /// Reports its public arrays for any paper source, and records disposal so tests can see
        /// when the manager releases it.
        /// </summary>
        private sealed class TestScanner : IScanner
        {
            public TestScanner(string id) { ID = id; PaperSource = PaperSource.Flatbed; }
            public string ID { get; private set; }
            public PaperSource PaperSource { get; set; }
            public ColorFormat ColorFormat { get; set; }
            public int Resolution { get; set; }
            public Size ScanArea { get; set; }
            public bool Disposed { get; private set; }
            public ColorFormat[] Formats = { ColorFormat.Grayscale, ColorFormat.BlackAndWhite };
            public int[] Resolutions = { 300, 600 };
            /// <summary>
            /// At resolution 300, the Maximum scan area comes out as 2550 by 3510, which is this
            /// bed scaled by 300/1000.
            /// </summary>
            public Size Bed = new Size(8500, 11700);

            public ReadOnlyCollection<ColorFormat> GetSupportedColorFormats(PaperSource source)
            {
                return Array.AsReadOnly(Formats);
            }

            public ReadOnlyCollection<int> GetSupportedResolutions(PaperSource source)
            {
                return Array.AsReadOnly(Resolutions);
            }

            public Size GetBedSize(PaperSource source) { return Bed; }

            public void Dispose() { Disposed = true; }
        }

        private sealed class TestScannerCollection : ScannerCollectionBase
        {
            /// <summary>
            /// Adds the same two identifiers on every call. Because Add rejects a repeated ID, it
            /// can run only once per collection.
            /// </summary>
            public override void Update()
            {
                Add(new ScannerIdentifier("Flatbed one", "one"));
                Add(new ScannerIdentifier("Flatbed two", "two"));
            }

            public override IScanner CreateScanner(IScannerIdentifier id)
            {
                return new TestScanner(id.ID);
            }
        }

        private sealed class TestScannerManager : ScannerManagerBase
        {
            /// <summary>
            /// Update runs here so both IDs can be found from the start.
            /// </summary>
            public TestScannerManager()
            {
                Scanners = new TestScannerCollection();
                Scanners.Update();
            }
        }

        [Fact]
        public void CreateScannerSwitchesScannersAndRaisesItsEvents()
        {
            var manager = new TestScannerManager();
            var events = new List<string>();
            // This handler reads CurrentScanner, so the created event must fire after the new
            // scanner has been set.
            manager.ScannerCreated += (s, e) => events.Add("created " + manager.CurrentScanner.ID);
            manager.ScannerDestroyed += (s, e) => events.Add("destroyed");

            manager.CreateScanner("one");
            var first = (TestScanner)manager.CurrentScanner;
            // Asking again for the current ID, or for an unknown one, leaves the current scanner
            // as it is and raises no event.
            manager.CreateScanner("one");
            manager.CreateScanner("unknown");
            Assert.Same(first, manager.CurrentScanner);

            // Switching disposes the previous scanner and raises destroyed before created.
            manager.CreateScanner("two");
            var second = (TestScanner)manager.CurrentScanner;
            Assert.True(first.Disposed);
            Assert.Equal("two", second.ID);

            // Disposing the manager disposes the current scanner, clears CurrentScanner and raises
            // destroyed once more.
            manager.Dispose();
            Assert.True(second.Disposed);
            Assert.Null(manager.CurrentScanner);
            Assert.Equal(new[] { "created one", "destroyed", "created two", "destroyed" }, events);
            Assert.Throws<ArgumentNullException>(() => manager.CreateScanner(null));
        }

        [Fact]
        public void CollectionIsKeyedByID()
        {
            var scanners = new TestScannerCollection();
            scanners.Update();
            Assert.Equal("Flatbed two", scanners["two"].Name);
            // Lookup by ID is case sensitive, and adding a second identifier with an existing ID
            // throws ArgumentException.
            Assert.False(scanners.Contains("TWO"));
            Assert.Throws<ArgumentException>(() => scanners.Add(new ScannerIdentifier("Again", "one")));
        }

        [Fact]
        public void HelperSetsFormatResolutionAndScanArea()
        {
            var scanner = new TestScanner("one");
            // Of Grayscale and BlackAndWhite, Grayscale is chosen.
            scanner.SetBestColorFormat();
            Assert.Equal(ColorFormat.Grayscale, scanner.ColorFormat);

            // 350 is 50 from 300 and 250 from 600, so 300 is used.
            scanner.SetResolution(350);
            Assert.Equal(300, scanner.Resolution);
            scanner.SetScanArea(PaperSize.Letter);
            Assert.Equal(new Size(2550, 3300), scanner.ScanArea);
            scanner.SetScanArea(PaperSize.Maximum);
            Assert.Equal(new Size(2550, 3510), scanner.ScanArea);
        }

        [Fact]
        public void BestColorFormatPrefersColourAndKeepsTheFormatWhenNoneIsOffered()
        {
            var scanner = new TestScanner("one");
            // Color wins over BlackAndWhite when it is offered. With nothing offered, the previous
            // format is kept.
            scanner.Formats = new[] { ColorFormat.BlackAndWhite, ColorFormat.Color };
            scanner.SetBestColorFormat();
            Assert.Equal(ColorFormat.Color, scanner.ColorFormat);

            scanner.Formats = new[] { ColorFormat.BlackAndWhite };
            scanner.SetBestColorFormat();
            Assert.Equal(ColorFormat.BlackAndWhite, scanner.ColorFormat);

            scanner.Formats = new ColorFormat[0];
            scanner.SetBestColorFormat();
            Assert.Equal(ColorFormat.BlackAndWhite, scanner.ColorFormat);
        }

        [Fact]
        public void ResolutionIsTheClosestSupportedOneAndATieKeepsTheFirst()
        {
            var scanner = new TestScanner("one");
            // 100 is below every supported value, so the lowest, 300, is taken. 225 is 75 from
            // both 150 and 300, and the earlier entry, 150, wins. 4800 falls to the highest, 600.
            scanner.SetResolution(100);
            Assert.Equal(300, scanner.Resolution);

            scanner.Resolutions = new[] { 150, 300, 600 };
            scanner.SetResolution(225);
            Assert.Equal(150, scanner.Resolution);
            scanner.SetResolution(4800);
            Assert.Equal(600, scanner.Resolution);
        }

        [Fact]
        public void ScanAreaRefusesPaperLargerThanTheBedAndSizesWithoutDimensions()
        {
            // Legal is refused with a message because it is longer than the 8500-by-11700 bed. A
            // bed 8000 wide is narrower than Letter's 8500, so Letter is refused too. Manual has
            // no fixed size and gets a different message.
            var scanner = new TestScanner("one") { Resolution = 300 };
            var tooLarge = Assert.Throws<InvalidOperationException>(() => scanner.SetScanArea(PaperSize.Legal));
            Assert.Equal("Paper size cannot be larger than the scanner bed.", tooLarge.Message);
            scanner.Bed = new Size(8000, 20000);
            Assert.Throws<InvalidOperationException>(() => scanner.SetScanArea(PaperSize.Letter));
            var invalid = Assert.Throws<InvalidOperationException>(() => scanner.SetScanArea(PaperSize.Manual));
            Assert.Equal("Invalid paper size", invalid.Message);
        }

        [Fact]
        public void OcrRangeIsInclusive()
        {
            // Both ends, 150 and 400, count as in range.
            Assert.False(ScannerHelper.IsInRecommendedRangeForOcr(149));
            Assert.True(ScannerHelper.IsInRecommendedRangeForOcr(150));
            Assert.True(ScannerHelper.IsInRecommendedRangeForOcr(400));
            Assert.False(ScannerHelper.IsInRecommendedRangeForOcr(401));
        }
    }
}
