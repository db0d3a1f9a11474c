/*
 * Opens a window that shows a folder's image files as camera frames, one per second, and turns
 * keys and the mouse wheel into camera, canvas and overlay calls. Camera and overlay events only
 * invalidate the canvas, and all drawing happens in its Paint handler, which clears to the back
 * colour, draws the camera and then the overlay. Every viewport update passes the scroll bar
 * width, which counts only in VirtualXY mode.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalvoNor.Camera;
using GalvoNor.Controls;
using GalvoNor.Drawing;
using GalvoNor.Stubs;

namespace Viewfinder
{
    /// <summary>
    /// A viewfinder window over the camera stand-in: Ctrl+wheel zooms, M changes the draw mode,
    /// R turns the picture, G changes the reading guide and S saves a still.
    /// </summary>
    internal sealed class ViewfinderForm : Form
    {
        private readonly ColorCombo combo = new ColorCombo(Color.White, Color.Black, Color.Yellow);
        private readonly CanvasControl canvas = new CanvasControl { Dock = DockStyle.Fill };
        private readonly OnScreenDisplay display = new OnScreenDisplay();
        private readonly GraphicsArgs args;
        private readonly FileCamera camera;

        public ViewfinderForm(string folder)
        {
            Text = "Viewfinder - " + folder;
            ClientSize = new Size(800, 600);
            KeyPreview = true;
            Controls.Add(canvas);
            // libgdiplus drops a double-buffered paint that a 1:1 SourceCopy draw fills.
            if (Type.GetType("Mono.Runtime") != null)
            {
                canvas.SetDoubleBuffered(false);
            }

            args = new GraphicsArgs(combo);
            camera = new FileCamera(canvas, combo, folder);

            // The shared GraphicsArgs is pointed at this paint's Graphics first, so the camera and
            // the overlay draw on the current surface.
            canvas.Paint += (s, e) =>
            {
                args.SetGraphics(e.Graphics);
                // The canvas never erases itself, and Full and Capture leave their bars undrawn.
                e.Graphics.Clear(combo.BackColor);
                camera.Draw(args);
                display.Draw(args, canvas.ClientRectangle, ScrollBarWidth);
            };
            camera.Motion += (s, e) =>
            {
                // A notice whose invalidate flag is false leaves the canvas as it is, so that
                // frame causes no repaint.
                if (e.Invalidate)
                {
                    canvas.Invalidate();
                }
            };
            display.Updated += (s, e) => canvas.Invalidate();
            canvas.Resize += (s, e) => camera.SetViewportSize(canvas.ClientSize, ScrollBarWidth);
            canvas.MouseWheelZoom += OnMouseWheelZoom;
            camera.ScrollBoundsChanged += (s, e) =>
            {
                // Both values are floats in the camera and are rounded to whole pixels for the
                // bars, so a bound of 155.4 becomes 155.
                canvas.ScrollBounds = Rectangle.Round(camera.ScrollBounds);
                canvas.ScrollPosition = Point.Round(camera.ScrollLocation);
            };
            // A wheel pan moves the scroll bars without raising Scroll.
            canvas.Scroll += OnCanvasScroll;
            canvas.MouseWheel += OnCanvasScroll;
            KeyDown += OnKeyDown;

            // The Resize handler only follows later size changes, so the starting size is passed
            // once here, before the camera is shown and started.
            camera.SetViewportSize(canvas.ClientSize, ScrollBarWidth);
            camera.IsShown = true;
            camera.StartVideo();
        }

        private int ScrollBarWidth
        {
            get { return camera.DrawMode == CameraImageDrawMode.VirtualXY ? canvas.ScrollBarWidth : 0; }
        }

        private void OnCanvasScroll(object sender, EventArgs e)
        {
            camera.SetLocation(new PointF(canvas.HScrollValue, canvas.VScrollValue));
            canvas.Invalidate();
        }

        private void OnMouseWheelZoom(object sender, MouseEventArgs e)
        {
            // One notch scales the zoom by 1.25, so 2 becomes 2.5 on wheel up and 1.6 on wheel
            // down, and a Delta of zero counts as down. With FileCamera's maximum of 8, a zoom of
            // 8 times 1.25 = 10 is clamped back to 8.
            float zoom = e.Delta > 0 ? camera.Zoom * 1.25F : camera.Zoom / 1.25F;
            zoom = Math.Max(camera.MinZoom, Math.Min(camera.MaxZoom, zoom));
            camera.SetZoom(zoom);
            display.DisplayZoomSlider(camera.MinZoom, camera.MaxZoom, zoom, zoom);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.M:
                    // Steps through the four draw modes in enum order and wraps from VirtualXY to
                    // Clipped. The mode is set before the viewport update because ScrollBarWidth
                    // reads it.
                    var mode = (CameraImageDrawMode)(((int)camera.DrawMode + 1) % 4);
                    camera.SetDrawMode(mode);
                    canvas.SetScrollBarsVisible(mode == CameraImageDrawMode.VirtualXY);
                    camera.SetViewportSize(canvas.ClientSize, ScrollBarWidth);
                    display.DisplayMessage(mode.ToString());
                    break;

                case Keys.R:
                    // Adds a quarter turn to the manual rotation, so four presses from
                    // RotateNoneFlipNone come back to it, because Combine adds unflipped rotations
                    // modulo 360.
                    camera.SetManualRotation(Rotation.Combine(camera.ManualRotation, RotateFlipType.Rotate90FlipNone));
                    break;

                case Keys.G:
                    // Steps through the five guide styles and wraps from VerticalBlinds back to
                    // None.
                    canvas.Guide.Style = (ReadingGuideStyle)(((int)canvas.Guide.Style + 1) % 5);
                    canvas.Invalidate();
                    break;

                case Keys.S:
                    using (var still = camera.CaptureStill())
                    {
                        if (still != null)
                        {
                            // The name uses the local time to the second and is resolved against
                            // the current directory, so two saves in the same second write one
                            // file, the later replacing the earlier.
                            string path = Path.GetFullPath(string.Format("still-{0:yyyyMMdd-HHmmss}.jpg", DateTime.Now));
                            File.WriteAllBytes(path, still.ToArray());
                            display.DisplayMessage("Saved " + Path.GetFileName(path));
                        }
                    }
                    break;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer stops first, so no new frame arrives while the overlay and args that Paint
            // uses are disposed.
            camera.StopVideo();
            display.Dispose();
            args.Dispose();
            base.OnFormClosed(e);
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] arguments)
        {
            string folder = arguments.Length > 0 ? arguments[0] : Environment.CurrentDirectory;
            Application.Run(new ViewfinderForm(folder));
        }
    }
}
