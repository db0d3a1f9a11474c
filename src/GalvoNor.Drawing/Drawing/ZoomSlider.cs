namespace GalvoNor.Drawing
{
  using System;
  using System.Globalization;
  using System.Drawing;

  /// <summary>
  /// Implements a specialized slider widget for zoom settings.
  /// </summary>
  public class ZoomSlider : Slider
  {
    /// <summary>
    /// Gets or sets the optical zoom limit.
    /// </summary>
    public Single MaxOptical
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the value to display.
    /// </summary>
    public Single DisplayValue
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets a value that indicates whether optical zoom is active.
    /// </summary>
    public bool DisplayOptical
    {
      get;
      set;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ZoomSlider"/> class.
    /// </summary>
    /// <param name="font">
    /// The <see cref="Font"/> used to draw the slider text.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="font"/> is <see langword="null"/>.
    /// </exception>
    public ZoomSlider(Font font)
      : base(font)
    {
    }

    /// <summary>
    /// Draws the slider.
    /// </summary>
    /// <param name="args">The graphics object and drawing tools to use for rendering.</param>
    /// <param name="dest">The destination to draw into.</param>
    /// <param name="scrollBarWidth">Width of the list scroll bar</param>
    public override void Draw(GraphicsArgs args, Rectangle dest, int scrollBarWidth)
    {
      Graphics graphics = args.Graphics;
      Rectangle frame = Slider.GetFrame(Font, dest, scrollBarWidth);

      graphics.FillRectangle(args.BackBrush, frame);

      if (DisplayOptical)
      {
        Rectangle opticalRect = frame;
        // The optical part fills from Min up to the lesser of Value and MaxOptical.
        opticalRect.Width = (Int32)(frame.Width * (Math.Min(Value, MaxOptical) - Min) / (Max - Min));
        graphics.FillRectangle(args.ForeBrush, opticalRect);

        if (Value > MaxOptical)
        {
          Rectangle digitalRect = frame;
          digitalRect.X = opticalRect.Right;
          // Digital zoom continues from the optical fill's right edge. With Min 1, Max 16,
          // MaxOptical 4, Value 10 and a 300-pixel frame, optical is 60 pixels and digital is 120.
          digitalRect.Width = (Int32)(frame.Width * (Value - MaxOptical) / (Max - Min));
          graphics.FillRectangle(args.ContrastBrush, digitalRect);
        }
      }
      else
      {
        Rectangle rect = frame;
        rect.Width = (Int32)(frame.Width * (Value - Min) / (Max - Min));
        graphics.FillRectangle(args.ForeBrush, rect);
      }

      graphics.DrawRectangle(args.ForePen, frame);

      // The label shows DisplayValue, which can differ from the Value that sets the fill.
      string text = this.GetStringValue(DisplayValue);
      Point point = frame.Location;
      Size textSize = Size.Round(graphics.MeasureString(text, this.Font));
      // The label is centred horizontally and aligned to the frame's top.
      point.X += (frame.Width - textSize.Width) / 2;
      graphics.DrawString(text, this.Font, args.ContrastBrush, point);
    }

    /// <summary>
    /// Gets the string representation of the specified value.
    /// </summary>
    /// <param name="val">The value to convert.</param>
    /// <returns>A <see cref="string"/> containing the value.</returns>
    protected override string GetStringValue(Single val)
    {
      string text;
      // Below 8, one decimal is kept: 2.5 gives "2.5x" and 3 gives "3x". From 8 up, the value is
      // rounded to a whole number, so 12.4 gives "12x". The decimal separator follows the current
      // culture.
      if (val < 8)
      {
        text = string.Format(CultureInfo.CurrentCulture, "{0:0.#}x", val);
      }
      else
      {
        text = string.Format(CultureInfo.CurrentCulture, "{0}x", (Int32)Math.Round(val));
      }

      return text;
    }
  }
}
