/*
 * Checks the static geometry helpers: fitting, cropping and zooming rectangles, growing bounds,
 * extension methods for centres, areas and distances, paper-size tables in millimetres and thou,
 * and rotation-type conversions. Most tests pair a fixed input with its expected output. The table
 * test walks every valid paper size, and the combine test checks Rotation.Combine against real
 * bitmaps for all 64 pairs of the eight rotate-flip types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void FitCropAndZoomRectangles()
        {
            // Fitting keeps the aspect and centres: 400x300 in 400x400 keeps the full width, with
            // top (400 - 300) / 2 = 50.
            Assert.Equal(new Rectangle(0, 50, 400, 300),
                Aspect.GetLargestDestinationRectangle(new Size(400, 300), new Size(400, 400)));
            // Here the height limits the fit, so the width is centred at x (800 - 400) / 2 = 200.
            Assert.Equal(new Rectangle(200, 0, 400, 300),
                Aspect.GetLargestDestinationRectangle(new Size(400, 300), new Size(800, 300)));
            // A larger source is scaled down; since the aspects match, it fills the whole
            // destination.
            Assert.Equal(new Rectangle(0, 0, 400, 300),
                Aspect.GetLargestDestinationRectangle(new Size(800, 600), new Size(400, 300)));

            var src = new Rectangle(10, 20, 400, 300);
            // Cropping cuts the source to the destination's aspect and keeps its top-left at (10,
            // 20): a square destination gives 300x300, a 4:1 destination gives 400x100, and a
            // destination with the same aspect leaves it unchanged.
            Assert.Equal(new Rectangle(10, 20, 300, 300), Aspect.GetClippedAndStretchedRectangle(src, new Size(100, 100)));
            Assert.Equal(new Rectangle(10, 20, 400, 100), Aspect.GetClippedAndStretchedRectangle(src, new Size(400, 100)));
            Assert.Equal(src, Aspect.GetClippedAndStretchedRectangle(src, new Size(800, 600)));

            // Zooming by 2 halves each side and centres the result: 100x80 becomes 50x40 at ((100
            // - 50) / 2, (80 - 40) / 2) = (25, 20).
            Assert.Equal(new Rectangle(25, 20, 50, 40), Aspect.GetZoomedRectangle(new Rectangle(0, 0, 100, 80), 2));
            Assert.Equal(new PointF(25, 20), Aspect.GetZoomedLocation(new RectangleF(0, 0, 100, 80), 2));
        }

        [Fact]
        public void BoundsExpandFromTheSeed()
        {
            // MinRectangle acts as an empty seed: growing it by the first rectangle gives exactly
            // that rectangle.
            var bounds = Bounds.MinRectangle;
            Bounds.ExpandBounds(ref bounds, new Rectangle(10, 10, 20, 5));
            Assert.Equal(new Rectangle(10, 10, 20, 5), bounds);
            // The new rectangle covers x 0..5 and y 12..22, so the union reaches LTRB (0, 10, 30,
            // 22).
            Bounds.ExpandBounds(ref bounds, new Rectangle(0, 12, 5, 10));
            Assert.Equal(Rectangle.FromLTRB(0, 10, 30, 22), bounds);
            // The swapped form takes the rectangle as 40 wide and 10 tall, so the right edge grows
            // to 40 and the bottom stays 22; without the swap the bottom would grow to 40.
            Bounds.ExpandBoundsSwapped(ref bounds, new Rectangle(0, 0, 10, 40));
            Assert.Equal(Rectangle.FromLTRB(0, 0, 40, 22), bounds);
        }

        [Fact]
        public void CentresDistancesAndScaling()
        {
            // The integer centre drops the half, giving (2, 3), where the float version gives
            // (2.5, 3).
            Assert.Equal(new Point(2, 3), new Rectangle(0, 1, 5, 4).GetCenter());
            Assert.Equal(new PointF(2.5f, 3f), new RectangleF(0, 1, 5, 4).GetCenter());
            Assert.Equal(20, new Rectangle(0, 0, 4, 5).GetArea());
            // The argument is subtracted from the point: (4 - 1, 1 - 5) = (3, -4).
            Assert.Equal(new Size(3, -4), new Point(4, 1).GetDifference(new Point(1, 5)));
            Assert.Equal(new SizeF(3, -4), new PointF(4, 1).GetDifference(new PointF(1, 5)));
            Assert.Equal(5, new Point(3, 4).GetDistance(Point.Empty));
            // The true distance is √2 ≈ 1.41, and the integer version returns 1.
            Assert.Equal(1, new Point(1, 1).GetDistance(Point.Empty));
            Assert.Equal(5, new Size(3, 4).GetDistance());
            Assert.Equal(5f, new SizeF(3, 4).GetDistance());
            // The centre (5, 5) to (8, 9) is a 3-4-5 triangle.
            Assert.Equal(5, new Rectangle(0, 0, 10, 10).GetDistanceFromCenter(new Point(8, 9)));
            Assert.Equal(5f, new RectangleF(0, 0, 10, 10).GetDistanceFromCenter(new PointF(8, 9)));

            var rect = new RectangleF(0, 0, 10, 10);
            // A point inside scores 0. A point outside is measured to the nearest corner: (13, 14)
            // is (3, 4) from (10, 10), and (-3, -4) is the same from (0, 0).
            Assert.Equal(0f, rect.GetDistanceFromEdge(new PointF(5, 5)));
            Assert.Equal(5f, rect.GetDistanceFromEdge(new PointF(13, 14)));
            Assert.Equal(5f, rect.GetDistanceFromEdge(new PointF(-3, -4)));

            var size = new SizeF(2, 3);
            Bounds.Scale(ref size, 2);
            Assert.Equal(new SizeF(4, 6), size);
            var scaled = new RectangleF(1, 2, 3, 4);
            // Scaling a rectangle multiplies its location as well as its size.
            Bounds.Scale(ref scaled, 2);
            Assert.Equal(new RectangleF(2, 4, 6, 8), scaled);
        }

        [Fact]
        public void LargestSizeKeepsTheFirstOfEqualAreas()
        {
            // (2, 8) and (4, 4) both cover 16, and the first one listed is kept. An empty list
            // gives MinSize and a null list throws.
            var sizes = new List<Size> { new Size(2, 8), new Size(4, 4), new Size(3, 3) };
            Assert.Equal(new Size(2, 8), sizes.GetLargest());
            Assert.Equal(SizeHelper.MinSize, new List<Size>().GetLargest());
            Assert.Throws<ArgumentNullException>(() => SizeHelper.GetLargest(null));
        }

        [Fact]
        public void PaperSizesThatFitABedAndLookups()
        {
            // The result lists Maximum first, then each standard sheet that fits the bed; an
            // 8500x14000 bed holds A4, Letter and Legal, and the millimetre call for the same bed
            // agrees.
            Assert.Equal(new[] { PaperSize.Maximum, PaperSize.A4, PaperSize.Letter, PaperSize.Legal },
                PaperSizes.GetSizesFromThou(new Size(8500, 14000)).ToArray());
            Assert.Equal(new[] { PaperSize.Maximum, PaperSize.A4, PaperSize.Letter, PaperSize.Legal },
                PaperSizes.GetSizesFromMm(new Size(216, 356)).ToArray());
            // A4 is 8268 thou wide, so an 8000-wide bed holds no standard sheet.
            Assert.Equal(new[] { PaperSize.Maximum }, PaperSizes.GetSizesFromThou(new Size(8000, 20000)).ToArray());

            Assert.Equal(PaperSize.A4, PaperSizes.GetPaperSizeFromMm(new Size(210, 297)));
            Assert.Equal(PaperSize.Letter, PaperSizes.GetPaperSizeFromMm(new Size(216, 279)));
            // A lookup needs an exact match, so one millimetre off A4 gives Manual.
            Assert.Equal(PaperSize.Manual, PaperSizes.GetPaperSizeFromMm(new Size(211, 297)));
            Assert.Equal(PaperSize.Ledger, PaperSizes.GetPaperSizeFromThou(new Size(17000, 11000)));
            // A4's converted size in thou does not match the thou table, so this lookup also gives
            // Manual.
            Assert.Equal(PaperSize.Manual, PaperSizes.GetPaperSizeFromThou(new Size(8268, 11693)));

            // Results are rounded to whole millimetres: 8500 gives 216 and 11000 gives 279.
            Assert.Equal(216, Units.ThouToMm(8500));
            Assert.Equal(new Size(8268, 11693), Units.MmToThou(new Size(210, 297)));
            Assert.Equal(new Size(216, 279), Units.ThouToMm(new Size(8500, 11000)));
        }

        [Fact]
        public void MillimetreAndThouTablesAgreeForEveryValidSize()
        {
            // For each of the 14 valid sizes, the millimetre table must equal the thou table
            // converted, so the two tables cannot drift apart.
            var valid = PaperSizes.ValidSizes;
            Assert.Equal(14, valid.Length);
            foreach (var size in valid)
            {
                Assert.True(PaperSizes.IsValid(size));
                Assert.Equal(PaperSizes.GetSizeInMm(size), Units.ThouToMm(PaperSizes.GetSizeInThou(size)));
            }
            // These three values name no fixed sheet: IsValid rejects them and both size getters
            // throw.
            foreach (var size in new[] { PaperSize.Automatic, PaperSize.Manual, PaperSize.Maximum })
            {
                Assert.False(PaperSizes.IsValid(size));
                Assert.Throws<InvalidEnumArgumentException>(() => PaperSizes.GetSizeInMm(size));
                Assert.Throws<InvalidEnumArgumentException>(() => PaperSizes.GetSizeInThou(size));
            }
        }

        [Fact]
        public void RotationTypesFromAnglesAndTheirReverses()
        {
            // Angles are in radians. About +1 maps to Rotation270 and about -1 to Rotation90,
            // values near ±π map to Rotation180, and 1.5π maps to Rotation90.
            Assert.Equal(RotationType.None, Rotation.GetRotationType(0));
            Assert.Equal(RotationType.Rotation270, Rotation.GetRotationType(1.0));
            Assert.Equal(RotationType.Rotation90, Rotation.GetRotationType(-1.0));
            Assert.Equal(RotationType.Rotation180, Rotation.GetRotationType(3.0));
            Assert.Equal(RotationType.Rotation180, Rotation.GetRotationType(-3.0));
            Assert.Equal(RotationType.Rotation180, Rotation.GetRotationType(Math.PI + 0.1));
            Assert.Equal(RotationType.Rotation180, Rotation.GetRotationType(Math.PI));
            Assert.Equal(RotationType.Rotation90, Rotation.GetRotationType(Math.PI * 1.5));

            // Reverse swaps 90 and 270, leaves None and 180 unchanged, and throws for 4, which is
            // outside the enum.
            Assert.Equal(RotationType.Rotation270, Rotation.Reverse(RotationType.Rotation90));
            Assert.Equal(RotationType.Rotation90, Rotation.Reverse(RotationType.Rotation270));
            Assert.Equal(RotationType.Rotation180, Rotation.Reverse(RotationType.Rotation180));
            Assert.Equal(RotationType.None, Rotation.Reverse(RotationType.None));
            Assert.Throws<InvalidEnumArgumentException>(() => Rotation.Reverse((RotationType)4));
        }

        [Fact]
        public void RotationTypesConvertToAndFromRotateFlipTypes()
        {
            foreach (RotationType type in Enum.GetValues(typeof(RotationType)))
            {
                // Each rotation type survives the round trip through RotateFlipType.
                Assert.Equal(type, Rotation.GetRotateType(Rotation.GetRotateFlipType(type)));
            }
            Assert.Equal(RotateFlipType.Rotate270FlipNone, Rotation.GetRotateFlipType(RotationType.Rotation270));
            Assert.Throws<InvalidEnumArgumentException>(() => Rotation.GetRotateFlipType((RotationType)4));
            // Flipped types have no rotation type, so they throw.
            Assert.Throws<InvalidEnumArgumentException>(() => Rotation.GetRotateType(RotateFlipType.Rotate90FlipX));
        }

        [Fact]
        public void CombineTurnsAsBothRotateFlipsInTurn()
        {
            // Combine(a, b) turns a picture as a.RotateFlip followed by b.RotateFlip does.
            var types = new[] { RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone,
                RotateFlipType.RotateNoneFlipX, RotateFlipType.Rotate90FlipX, RotateFlipType.Rotate180FlipX, RotateFlipType.Rotate270FlipX };
            foreach (var first in types)
            {
                foreach (var second in types)
                {
                    // The 3x2 bitmap is not square, so quarter turns change its size, and the size
                    // check catches a wrong turn.
                    using (var inTurn = new Bitmap(3, 2))
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            // Each of the six pixels gets its own red level, i * 40 from 0 to 200,
                            // so any pixel out of place is seen.
                            inTurn.SetPixel(i % 3, i / 3, Color.FromArgb(255, i * 40, 0, 0));
                        }
                        var combined = (Bitmap)inTurn.Clone();
                        inTurn.RotateFlip(first);
                        inTurn.RotateFlip(second);
                        combined.RotateFlip(Rotation.Combine(first, second));
                        Assert.Equal(inTurn.Size, combined.Size);
                        for (int i = 0; i < 6; i++)
                        {
                            // The index uses the turned width, which may now be 2 or 3.
                            int x = i % inTurn.Width, y = i / inTurn.Width;
                            Assert.True(inTurn.GetPixel(x, y) == combined.GetPixel(x, y), first + " then " + second);
                        }
                        combined.Dispose();
                    }
                }
            }

            // 8 lies outside the eight types, and Combine throws whichever argument holds it.
            Assert.Throws<InvalidEnumArgumentException>(() => Rotation.Combine((RotateFlipType)8, RotateFlipType.RotateNoneFlipNone));
            Assert.Throws<InvalidEnumArgumentException>(() => Rotation.Combine(RotateFlipType.Rotate90FlipX, (RotateFlipType)8));
        }
    }
}
