/*
 * Checks ImageHelper's bitmap conversions: copying to non-indexed formats, premultiplying alpha,
 * rendering a whole image or part of one at a new size, subsampling, codec lookup and reading a
 * metafile from bytes. The source bitmaps are built in code with known colours, and each check
 * reads a pixel well inside one colour region, away from the edges that scaling may blend. The
 * null test checks that each helper throws ArgumentNullException for a null argument.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class ImageHelperTests
    {
        [Fact]
        public void CopiesRendersAndSubsamplesImages()
        {
            // The left half, x 0..19, is red and the right half, x 20..39, is blue.
            using (var source = new Bitmap(40, 20, PixelFormat.Format24bppRgb))
            {
                // Mono gives a new bitmap 0 DPI, where GDI+ on Windows gives 96.
                source.SetResolution(96, 96);
                using (var g = Graphics.FromImage(source))
                {
                    g.Clear(Color.Red);
                    g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
                }
                // A source that is already non-indexed keeps its 24-bit format.
                using (var copy = source.CopyNonIndexedImage())
                {
                    Assert.Equal(PixelFormat.Format24bppRgb, copy.PixelFormat);
                    Assert.Equal(Color.Blue.ToArgb(), copy.GetPixel(30, 10).ToArgb());
                }
                using (var premultiplied = source.PremultiplyAlpha())
                {
                    Assert.Equal(PixelFormat.Format32bppPArgb, premultiplied.PixelFormat);
                    Assert.Equal(Color.Red.ToArgb(), premultiplied.GetPixel(5, 10).ToArgb());
                }
                // When 40x20 is rendered to 8x4, the colour edge falls at x 4, so x 1 is red and x
                // 6 is blue. The part covers only the blue half, and in the 20x10 subsample the
                // edge falls at x 10.
                using (var whole = ImageHelper.RenderImage(source, new Size(8, 4)))
                using (var part = ImageHelper.RenderImage(source, new RectangleF(20, 0, 20, 20), new Size(10, 10)))
                using (var small = ImageHelper.Subsample(source, new Size(20, 10)))
                {
                    Assert.Equal(Color.Red.ToArgb(), whole.GetPixel(1, 2).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), whole.GetPixel(6, 2).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), part.GetPixel(1, 1).ToArgb());
                    Assert.Equal(new Size(20, 10), small.Size);
                    Assert.Equal(Color.Red.ToArgb(), small.GetPixel(2, 5).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), small.GetPixel(17, 5).ToArgb());
                }
            }
        }

        [Fact]
        public void IndexedImageIsCopiedAsArgbWithItsSizeResolutionAndPixels()
        {
            using (var source = new Bitmap(4, 3, PixelFormat.Format8bppIndexed))
            {
                // The two resolutions differ, so the copy must carry each axis separately.
                source.SetResolution(150, 75);
                var palette = source.Palette;
                palette.Entries[0] = Color.Black;
                palette.Entries[1] = Color.Lime;
                // Palette returns a copy, so the edited palette has to be assigned back.
                source.Palette = palette;
                // SetPixel does not accept indexed formats, so the indices are written straight
                // into the locked bits.
                var data = source.LockBits(new Rectangle(0, 0, 4, 3), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                var row = new byte[] { 0, 1, 1, 0 };
                for (int y = 0; y < 3; y++)
                {
                    // Each row starts Stride bytes after the previous one, which may be more than
                    // 4 because rows can be padded.
                    System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, 4);
                }
                source.UnlockBits(data);

                using (var copy = source.CopyNonIndexedImage())
                {
                    // An indexed source becomes 32bppArgb, with palette indices 0 and 1 resolved
                    // to black and lime.
                    Assert.Equal(PixelFormat.Format32bppArgb, copy.PixelFormat);
                    Assert.Equal(new Size(4, 3), copy.Size);
                    Assert.Equal(150, copy.HorizontalResolution);
                    Assert.Equal(75, copy.VerticalResolution);
                    Assert.Equal(Color.Black.ToArgb(), copy.GetPixel(0, 2).ToArgb());
                    Assert.Equal(Color.Lime.ToArgb(), copy.GetPixel(1, 2).ToArgb());
                }
            }
        }

        [Fact]
        public void NullImagesAndFormatsAreRefused()
        {
            Assert.Throws<ArgumentNullException>(() => ImageHelper.CopyNonIndexedImage(null));
            Assert.Throws<ArgumentNullException>(() => ImageHelper.PremultiplyAlpha(null));
            Assert.Throws<ArgumentNullException>(() => ImageHelper.GetCodecInfo(null));
            Assert.Throws<ArgumentNullException>(() => ImageHelper.GetMetafile(null));
            Assert.Throws<ArgumentNullException>(() => ImageHelper.RenderImage(null, new Size(1, 1)));
            Assert.Throws<ArgumentNullException>(() => ImageHelper.Subsample(null, new Size(1, 1)));
        }

        [Fact]
        public void EncoderLookupFindsJpegAndNotMemoryBitmaps()
        {
            Assert.Equal("image/jpeg", ImageHelper.GetCodecInfo(ImageFormat.Jpeg).MimeType);
            // MemoryBmp has no encoder, so the lookup returns null and does not throw.
            Assert.Null(ImageHelper.GetCodecInfo(ImageFormat.MemoryBmp));
        }

        [Fact]
        public void MetafileIsReadFromBytes()
        {
            // A placeable Windows metafile of 100 by 50 units at 1000 units an inch, holding only
            // its header and end record.
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // Handle, left, top, right and bottom, then units per inch.
            short[] placeable = { 0, 0, 0, 100, 50, 1000 };
            writer.Write(unchecked((int)0x9AC6CDD7));
            // The checksum is the XOR of the ten 16-bit words before it; the zero words drop out,
            // leaving the two halves of the key and 100, 50 and 1000.
            ushort checksum = 0xCDD7 ^ 0x9AC6 ^ 100 ^ 50 ^ 1000;
            foreach (var word in placeable) writer.Write(word);
            writer.Write(0);
            writer.Write(checksum);
            // This is the standard metafile header: type 1 and a header of 9 words, version 0x300,
            // then a total size of 12 words, covering the 9-word header and a 3-word end record.
            writer.Write((short)1);
            writer.Write((short)9);
            writer.Write((short)0x300);
            writer.Write(12);
            writer.Write((short)0);
            // The largest record is 3 words, followed by zero parameters.
            writer.Write(3);
            writer.Write((short)0);
            // The end record: its size in words, 3, then function 0.
            writer.Write(3);
            writer.Write((short)0);

            using (var metafile = ImageHelper.GetMetafile(stream.ToArray()))
            {
                Assert.True(metafile.GetMetafileHeader().IsWmfPlaceable());
            }
        }
    }
}
