namespace GalvoNor.Drawing
{
  using System;
  using System.Drawing;
  using System.Globalization;

  /// <summary>
  /// Implements a slider widget.
  /// </summary>
  public class Slider : IOsdItem
  {
    /// <summary>
    /// Defines the padding around the displayed string.
    /// </summary>
    const Int32 Padding = 15;

    /// <summary>
    /// Gets the font used to draw the slider text.
    /// </summary>
    protected Font Font
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets or sets the slider minimum value.
    /// </summary>
    public Single Min
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the slider maximum value.
    /// </summary>
    public Single Max
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the current slider position value.
    /// </summary>
    public Single Value
    {
      get;
      set;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Slider"/> class.
    /// </summary>
    /// <param name="font">
    /// The <see cref="Font"/> used to draw the slider text.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="font"/> is <see langword="null"/>.
    /// </exception>
    public Slider(Font font)
    {
      // null checks
      if (font == null)
      {
        throw new ArgumentNullException("font");
      }

      Font = font;
    }

    /// <summary>
    /// Draws the slider.
    /// </summary>
    /// <param name="args">The graphics object and drawing tools to use for rendering.</param>
    /// <param name="dest">The destination to draw into.</param>
    /// <param name="scrollBarWidth">Width of the list scroll bar</param>
    public virtual void Draw(GraphicsArgs args, Rectangle dest, int scrollBarWidth)
    {
      Graphics graphics = args.Graphics;

      Rectangle frame = GetFrame(Font, dest, scrollBarWidth);

      graphics.FillRectangle(args.BackBrush, frame);
      
      Rectangle rect = frame;
      // The fill is proportional to Value within Min..Max. Min 0, Max 10 and Value 2.5 on a
      // 200-pixel frame fills 50 pixels.
      rect.Width = (Int32)(frame.Width * (Value - Min) / (Max - Min));
      
      graphics.FillRectangle(args.ForeBrush, rect);
      // The outline is drawn last so the fills do not cover it.
      graphics.DrawRectangle(args.ForePen, frame);
    }
    
    /// <summary>
    /// Gets a rectangle containing the position frame for the overlay.
    /// </summary>
    /// <returns>A <see cref="Rectangle"/> containing the frame.</returns>
    protected static Rectangle GetFrame(Font font, Rectangle dest, int scrollBarWidth)
    {
      // determine the height based on the font height and the destination height
      Int32 height = Math.Min(dest.Height, font.Height);

      // With dest 400x300, font height 20 and no scroll bar, the frame is (15, 265, 370, 20):
      // padded on both sides and resting Padding above the bottom. At 60 pixels or less in a
      // dimension, padding is dropped on that axis and the frame starts at 0. Height never exceeds
      // dest.Height.
      return new Rectangle(
        // left
        60 < dest.Width? Padding + scrollBarWidth : 0,

        // top
        60 < dest.Height? dest.Height - height - Padding - scrollBarWidth : 0,
        
        // width
        60 < dest.Width? dest.Width - 2 * (Padding + scrollBarWidth) : dest.Width,

        // height
        height < dest.Height? height : dest.Height
        );
    }
    
    /// <summary>
    /// Gets the string representation of the specified value.
    /// </summary>
    /// <param name="val">The value to convert.</param>
    /// <returns>A <see cref="String"/> containing the value.</returns>
    protected virtual string GetStringValue(Single val)
    {
      Single value = (Single)Math.Round(100 * (val - Min) / (Max - Min));

      return String.Format(CultureInfo.CurrentCulture, "{0}%", value);
    }
  }
}
