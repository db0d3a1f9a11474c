namespace GalvoNor.Drawing
{
  using System;
  using System.Drawing;
  using System.Linq;

  /// <summary>
  /// Represents a reading guide for use when magnifying a scanned image or camera feed.
  /// </summary>
  public sealed class ReadingGuide
  {
    /// <summary>
    /// The minimum size of the gap between the two reading guides.
    /// </summary>
    public const Int32 MinimumDifference = 10;

    /// <summary>
    /// The thicknes of the reading guide lines.
    /// </summary>
    const Int32 Thickness = 15;

    /// <summary>
    /// The style of reading guide.
    /// </summary>
    ReadingGuideStyle style;

    /// <summary>
    /// <c>true</c> if the guides are horizontal; <c>false</c> if they are vertical.
    /// </summary>
    Boolean horizontal;

    /// <summary>
    /// <c>true</c> if the guides are blinds; <c>false</c> if they are lines.
    /// </summary>
    Boolean blinds;

    /// <summary>
    /// The item 1 position measured as percentage from the left or top.
    /// </summary>
    Int32 guide1Position;

    /// <summary>
    /// The item 2 position measured as percentage from the left or top.
    /// </summary>
    Int32 guide2Position;

    public ReadingGuide()
    {
      // Setting Style through the property keeps horizontal and blinds in step with it. The
      // starting positions 25 and 75 already satisfy MinimumDifference.
      Style = ReadingGuideStyle.None;
      guide1Position = 25;
      guide2Position = 75;
    }

    /// <summary>
    /// Gets or sets the style of reading guide.
    /// </summary>
    public ReadingGuideStyle Style
    {
      get { return style; }

      set
      {
        style = value;

        // None matches no case and leaves horizontal and blinds as they were. Draw returns before
        // reading them.
        switch (style)
        {
          // horizontal lines
          case ReadingGuideStyle.HorizontalLines:
            horizontal = true;
            blinds = false;
            break;

          // horizontal blinds
          case ReadingGuideStyle.HorizontalBlinds:
            horizontal = true;
            blinds = true;
            break;

          // vertical lines
          case ReadingGuideStyle.VerticalLines:
            horizontal = false;
            blinds = false;
            break;

          // vertical blinds
          case ReadingGuideStyle.VerticalBlinds:
            horizontal = false;
            blinds = true;
            break;
        }
      }
    }

    /// <summary>
    /// Gets or sets the first guide position in terms of percentage from the left or top.
    /// </summary>
    public int Guide1Position
    {
      get { return guide1Position; }

      set
      {
        // ensure a minimum distance between the left/top guide and the right/bottom guide
        if (value > 90)
        {
          // Capping at 90 means guide 2, when pushed to MinimumDifference above guide 1, never
          // goes past 100.
          guide1Position = 90;
        }

        else
        {
          guide1Position = value;
        }

        if (guide2Position - guide1Position < MinimumDifference)
        {
          // Guide 2 is pushed along rather than the value being refused. Setting 80 with guide 2
          // at 85 moves guide 2 to 90.
          guide2Position = guide1Position + MinimumDifference;
        }
      }
    }

    /// <summary>
    /// Gets or sets the second guide position measured as a percentage from 
    /// the left or top.
    /// </summary>
    public int Guide2Position
    {
      get { return guide2Position; }

      set
      {
        // ensure a minimum distance between the left/top guide and the right/bottom guide
        if (value < MinimumDifference)
        {
          // The floor of MinimumDifference keeps guide 1 at 0 or more when it is pushed back.
          guide2Position = MinimumDifference;
        }

        else
        {
          guide2Position = value;
        }

        if (guide2Position - guide1Position < MinimumDifference)
        {
          // Guide 1 is pushed back. Setting 30 with guide 1 at 25 moves guide 1 to 20.
          guide1Position = guide2Position - MinimumDifference;          
        }
      }
    }

    /// <summary>
    /// Gets a value that indicates whether the guides are horizontal.
    /// </summary>
    public Boolean Horizontal
    {
      get { return horizontal; }
    }

    /// <summary>
    /// Draws the reading guide.
    /// </summary>
    /// <param name="args">provides graphics methods and drawing tools for rendering.</param>
    /// <param name="dest">contains the renderable area for rendering.</param>
    /// <param name="visible">The visible percent the of destination resctangle.</param>
    public void Draw(GraphicsArgs args, Rectangle dest, Single visible = 100)
    {
      if (style == ReadingGuideStyle.None)
      {
        return;
      }

      Graphics graphics = args.Graphics;

      // calculate the actual display size of the guides
      RectangleF guide1;
      RectangleF guide2;

      if (horizontal)
      {
        // Positions are percentages of the visible share of dest. With visible 50, height 400 and
        // position 25, the first band ends at 25*400/50 = 200. Guide 2 runs from its position to
        // the 100 percent mark.
        guide1 = new RectangleF(0, 0, dest.Width, guide1Position * dest.Height / visible);
        guide2 = new RectangleF(0, guide2Position * dest.Height / visible, dest.Width, (100 - guide2Position) * dest.Height / visible);
      }

      else // vertical
      {
        guide1 = new RectangleF(0, 0, guide1Position * dest.Width / visible, dest.Height);
        guide2 = new RectangleF(guide2Position * dest.Width / visible, 0, (100 - guide2Position) * dest.Width / visible, dest.Height);
      }

      // draw the reading guide
      if (blinds)
      {
        // draw solid black blinds for blinds mode
        graphics.FillRectangle(Brushes.Black, guide1);
        graphics.FillRectangle(Brushes.Black, guide2);
      }

      // draw lines for lines mode
      else
      {
        if (horizontal)
        {
          // Lines sit on the inner edges of the two blind rectangles: the bottom of guide 1 and
          // the top of guide 2.
          graphics.DrawLine(args.ContrastPen, guide1.Left, guide1.Bottom, guide1.Right, guide1.Bottom);
          graphics.DrawLine(args.ContrastPen, guide2.Left, guide2.Top, guide2.Right, guide2.Top);
        }

        else // vertical
        {
          graphics.DrawLine(args.ContrastPen, guide1.Right, guide1.Top, guide1.Right, guide1.Bottom);
          graphics.DrawLine(args.ContrastPen, guide2.Left, guide2.Top, guide2.Left, guide2.Bottom);
        }
      }
    }
  }
}
