namespace GalvoNor.Drawing
{
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Linq;
  
  /// <summary>
  /// Provides helper methods for performing image manipulation tasks.
  /// </summary>
  public static class ImageHelper
  {
    /// <summary>
    /// Copies an image as a non-indexed bitmap.
    /// </summary>
    /// <param name="image">The image to copy.</param>
    /// <returns>
    /// A non-indexed (i.e. 24 or 32 bit color depth) bitmap with the contents of the specified image.
    /// </returns>
    /// <exception cref="System.ArgumentNullException">
    /// <paramref name="image"/> is <see langword="null"/>.
    /// </exception>
    public static Bitmap CopyNonIndexedImage(this Image image)
    {
      // null check
      if (image == null)
      {
        throw new ArgumentNullException("image");
      }

      // create the non-indexed bitmap with the same dimensions as the original, in its pixel format
      // unless that is indexed, which Graphics.FromImage refuses
      PixelFormat format = (image.PixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed
        ? PixelFormat.Format32bppArgb : image.PixelFormat;
      Bitmap result = new Bitmap(image.Width, image.Height, format);

      // set the bitmap resolution equal to the original image resolution to preserve size.
      result.SetResolution(image.HorizontalResolution, image.VerticalResolution);

      // draw the original image to the new bitmap
      using (Graphics graphics = Graphics.FromImage(result))
      {
        // Passing width and height makes the copy pixel for pixel. Without them, GDI+ would scale
        // the drawing by the ratio of the source and target DPI.
        graphics.DrawImage(image, 0, 0, image.Width, image.Height);
      }

      // return the new non-indexed bitmap
      return result;
    }
    
    /// <summary>
    /// Copies an image as a non-indexed bitmap with a pixel format of <see cref="PixelFormat.Format32bppPArgb"/>.
    /// </summary>
    /// <param name="image">The image to copy.</param>
    /// <returns>
    /// A non-indexed bitmap, with premultiplied alpha, having a pixel format of
    /// <see cref="PixelFormat.Format32bppPArgb"/>, with the contents of the specified image.
    /// </returns>
    /// <exception cref="System.ArgumentNullException">
    /// <paramref name="image"/> is <see langword="null"/>.
    /// </exception>
    /// <remarks>
    /// Bitmaps using the pixel format of <see cref="PixelFormat.Format32bppPArgb"/> are optimal for 
    /// rendering using Direct2D.
    /// </remarks>
    public static Bitmap PremultiplyAlpha(this Image image)
    {
      // null check
      if (image == null)
      {
        throw new ArgumentNullException("image");
      }

      // create a new bitmap with premultiplied alpha
      Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppPArgb);

      // draw the original image to the new bitmap
      using (Graphics graphics = Graphics.FromImage(result))
      {
        // The new bitmap keeps the default resolution, so the explicit width and height stop GDI+
        // from resizing the drawing when the source DPI differs. Drawing into the 32bppPArgb
        // target is what premultiplies the alpha.
        graphics.DrawImage(image, 0, 0, image.Width, image.Height);
      }

      // return the new bitmap with premultiplied alpha
      return result;
    }

    /// <summary>
    /// Gets the codec for the specified image file format.
    /// </summary>
    /// <param name="format">
    /// An <see cref="ImageFormat"/> that specifies the format for which to find 
    /// the codec.
    /// </param>
    /// <returns>
    /// The <see cref="ImageCodecInfo"/> for the specified image format, or <c>null</c>
    /// if none is found.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="format"/> is <c>null</c>.
    /// </exception>
    public static ImageCodecInfo GetCodecInfo(ImageFormat format)
    {
      // null check
      if (format == null)
      {
        throw new ArgumentNullException("format");
      }

      // get the collection of image codec infos
      ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

      // find the image codec info for the specified format
      foreach (ImageCodecInfo encoder in encoders)
      {
        // Only encoders are searched, so a format GDI+ can read but not write gives null. Matching
        // is by the format GUID.
        if (encoder.FormatID == format.Guid)
        {
          // The first matching encoder wins.
          return encoder;
        }
      }

      // not found
      return null;
    }

    /// <summary>
    /// Gets a <see cref="Metafile"/> from the specified image data.
    /// </summary>
    /// <param name="buffer">The image data to load from.</param>
    /// <returns>The <see cref="Metafile"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="buffer"/> is <c>null</c>.</exception>
    public static Metafile GetMetafile(byte[] buffer)
    {
      // null check
      if (buffer == null)
      {
        throw new ArgumentNullException("buffer");
      }

      using (MemoryStream stream = new MemoryStream(buffer))
      {
        return new Metafile(stream);
      }
    }

    /// <summary>
    /// Performs high-quality rendering of an image or windows metafile into a new bitmap.
    /// </summary>
    /// <param name="image">The image to render.</param>
    /// <param name="size">The size of the resulting bitmap in pixels.</param>
    /// <returns>A new <see cref="Bitmap"/> containing the rendered image.</returns>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="image"/> is <c>null</c>.
    /// </exception>
    /// <remarks>
    /// This method can be used to perform high-quality rendering of a <see cref="Metafile"/>, 
    /// a <see cref="Bitmap"/>, or any other <see cref="Image"/>
    /// into a <see cref="Bitmap"/>. The resulting bitmap is suitable for rendering
    /// using Direct2D.
    /// </remarks>
    public static Bitmap RenderImage(Image image, Size size)
    {
      // null check
      if (image == null)
      {
        throw new ArgumentNullException("image");
      }

      // The source rectangle covers the whole image. A 640x480 bitmap rendered at 320x240 is
      // shrunk by half on each axis.
      RectangleF src = new RectangleF(Point.Empty, image.Size);
      return RenderImage(image, src, size);
    }

    /// <summary>
    /// Performs high-quality rendering of an image or windows metafile into a new bitmap.
    /// </summary>
    /// <param name="image">The image to render.</param>
    /// <param name="src">The source rectangle in <paramref name="image"/> to copy.</param>
    /// <param name="size">The size of the resulting bitmap in pixels.</param>
    /// <returns>A new <see cref="Bitmap"/> containing the rendered image.</returns>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="image"/> is <c>null</c>.
    /// </exception>
    /// <remarks>
    /// This method can be used to perform high-quality rendering of a <see cref="Metafile"/>, 
    /// a <see cref="Bitmap"/>, or any other <see cref="Image"/>
    /// into a <see cref="Bitmap"/>. The resulting bitmap is suitable for rendering
    /// using Direct2D.
    /// </remarks>
    public static Bitmap RenderImage(Image image, RectangleF src, Size size)
    {
      // null check
      if (image == null)
      {
        throw new ArgumentNullException("image");
      }

      // create a new bitmap at the specified size
      Bitmap result = new Bitmap(size.Width, size.Height);

      // draw the existing image to the new bitmap
      using (Graphics graphics = Graphics.FromImage(result))
      {
        // The destination always fills the whole new bitmap, so aspect ratio is not kept. A
        // 400x100 source into 200x200 is scaled by 0.5 across and by 2 down.
        Rectangle dest = new Rectangle(Point.Empty, size);
      
        // Clearing first gives transparent or undrawn areas a white background instead of the new
        // bitmap's transparent black.
        graphics.Clear(Color.White);
        // src is read in pixels, so fractional values select a sub-pixel region of the source.
        graphics.DrawImage(image, dest, src, GraphicsUnit.Pixel);
      }

      // return the new bitmap
      return result;
    }

    /// <summary>
    /// Downsamples the specified image to a new bitmap of the specified size.
    /// </summary>
    /// <param name="image">The image to subsample.</param>
    /// <param name="size">The desired size of the resulting bitmap in pixels.</param>
    /// <returns>A new <see cref="Bitmap"/> containing the downsampled image.</returns>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="image"/> is <c>null</c>.
    /// </exception>
    /// <remarks>
    /// This method is optimized for performance when downsampling (i.e. shrinking) an
    /// existing image. It does not dither the resulting image, hence downsampling by
    /// large factors (like halving both dimensions) will likely result in poor quality.
    /// </remarks>
    public static Bitmap Subsample(Image image, Size size)
    {
      // null check
      if (image == null)
      {
        throw new ArgumentNullException("image");
      }

      // create a new bitmap at the specified size
      Bitmap result = new Bitmap(size.Width, size.Height);

      // draw the existing image to the new bitmap using the High interpolation mode
      using (Graphics graphics = Graphics.FromImage(result))
      {
        // The whole source image, in pixels.
        Rectangle src = new Rectangle(Point.Empty, image.Size);
        Rectangle dest = new Rectangle(Point.Empty, size);
      
        // Note: The High setting gives better speed than Default, but lower quality in some cases.
        // It is better suited to subsampling than HighQualityBilinear, which will cause artifacts.
        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
        
        // There is no Clear here, so transparent source pixels stay transparent in the result.
        graphics.DrawImage(image, dest, src, GraphicsUnit.Pixel);
      }

      // return the new bitmap
      return result;
    }
  }
}
