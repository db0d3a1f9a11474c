/*
 * Bundles the pens and brushes built from one ColorCombo with a Graphics supplied later through
 * SetGraphics, so drawing code can take them as a single argument. The constructor creates five
 * GDI+ objects from the combo's colors, and Dispose releases them.
 */
using System;
using System.Diagnostics.Contracts;
using System.Drawing;

namespace GalvoNor.Drawing
{
    public sealed class GraphicsArgs : IDisposable
    {
        #region Properties

        public Graphics Graphics { get; private set; }

        #endregion

        #region Fields

        public ColorCombo ColorCombo;

        public Pen ForePen;

        public Brush ForeBrush;

        public Brush BackBrush;

        public Pen ContrastPen;

        public Brush ContrastBrush;

        #endregion

        #region Constructors

        public GraphicsArgs(ColorCombo combo)
        {
            if (combo == null)
                throw new ArgumentNullException("combo");
            ColorCombo = combo;

            // The fore pen is 8 wide and the highlight pen 6; the brushes fill with the same
            // colors as the pens.
            ForePen = new Pen(combo.ForeColor, 8.0f);
            ForeBrush = new SolidBrush(combo.ForeColor);
            BackBrush = new SolidBrush(combo.BackColor);

            ContrastPen = new Pen(combo.HighlightColor, 6.0f);
            ContrastBrush = new SolidBrush(combo.HighlightColor);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The Graphics is only held here: Dispose never touches it, so whoever created it still
        /// disposes it.
        /// </summary>
        public void SetGraphics(Graphics g)
        {
            Graphics = g;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Each field is nulled after disposal, so a second call skips it.
        /// </summary>
        public void Dispose()
        {
            if (ForePen != null)
            {
                ForePen.Dispose();
                ForePen = null;
            }
            if (ForeBrush != null)
            {
                ForeBrush.Dispose();
                ForeBrush = null;
            }
            if (BackBrush != null)
            {
                BackBrush.Dispose();
                BackBrush = null;
            }
            if (ContrastPen != null)
            {
                ContrastPen.Dispose();
                ContrastPen = null;
            }
            if (ContrastBrush != null)
            {
                ContrastBrush.Dispose();
                ContrastBrush = null;
            }
            GC.SuppressFinalize(this);
        }

        ~GraphicsArgs()
        {
            Dispose();
        }

        #endregion
    }
}
