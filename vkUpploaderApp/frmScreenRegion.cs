/*
 * Lets the user drag out a screen region on a translucent, borderless overlay and hands that
 * region to the open frmTray. Mouse down records the start point. Each move while the button is
 * held erases the last dotted frame and draws a new one, normalized to the drag. Mouse up either
 * aborts or captures and closes with Yes, and Escape closes with Abort. The Graphics used for
 * drawing is created only in Shown, so the mouse handlers depend on that event having run.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using vkUpploaderLib;

namespace vkUpploaderApp
{
    public partial class frmScreenRegion : Form
    {
        public bool LeftButtonDown = false;
        /// <summary>
        /// This is where the drag began, and every move measures from it.
        /// </summary>
        public Point ClickPoint = new Point();
        /// <summary>
        /// These two points are the corners of the current selection, kept so that top-left is
        /// never greater than bottom-right on either axis. They keep their values between drags.
        /// </summary>
        public Point CurrentBottomRight = new Point();
        public Point CurrentTopLeft = new Point();
        private Graphics _graphics;
        /// <summary>
        /// This pen uses the same colour as the form's BackColor, so redrawing the old frame with
        /// it wipes the frame out.
        /// </summary>
        private readonly Pen EraserPen = new Pen(Color.FromArgb(255, 255, 192),1);
        private readonly Pen FramePen = new Pen(Color.Blue,1);
        private string ScreenPath;

        public frmScreenRegion()
        {
            InitializeComponent();

            MouseDown += mouse_Down;
            MouseUp += mouse_Up;
            MouseMove += mouse_Move;


            FramePen.DashStyle = DashStyle.Dot;
        }

        /// <summary>
        /// Hides the overlay, waits and pumps messages so the overlay is gone from the screen
        /// before frmTray captures. The region is sent as a rectangle whose size is the difference
        /// between the two corners.
        /// </summary>
        private void SaveScreen()
        {
            Hide();
            Thread.Sleep(255);
            Application.DoEvents();
          var start = new Point( CurrentTopLeft.X,CurrentTopLeft.Y);
          var rect = new Rectangle(CurrentTopLeft.X,CurrentTopLeft.Y,CurrentBottomRight.X- CurrentTopLeft.X,CurrentBottomRight.Y-CurrentTopLeft.Y);
          // First throws if no frmTray is open, so that form must exist before a selection ends.
          var tray = Application.OpenForms.OfType<frmTray>().First();
            tray.CaptureImage(start, Point.Empty, rect, 0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmScreenRegion_KeyUp(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Escape )
            {
                // Setting DialogResult closes a form that was shown modally.
                DialogResult = DialogResult.Abort;
            }
        }

        private void mouse_Down( object sender, MouseEventArgs e )
        {
            // Wipes any frame left on the overlay by an earlier drag.
            _graphics.Clear( BackColor );
            LeftButtonDown = true;
            // This uses screen coordinates from MousePosition, and mouse_Move uses
            // Cursor.Position, so both work in the same space.
            ClickPoint = new Point(MousePosition.X,MousePosition.Y);
        }

        private void mouse_Move( object sender, MouseEventArgs e )
        {
            if ( LeftButtonDown )
            {
                _graphics.DrawRectangle( EraserPen,CurrentTopLeft.X ,CurrentTopLeft.Y, CurrentBottomRight.X-CurrentTopLeft.X,CurrentBottomRight.Y-CurrentTopLeft.Y );
                // Example: a click at (100,50) with the cursor at (40,80) gives top-left (40,50)
                // and bottom-right (100,80), which is a 60 by 30 frame.
                if ( Cursor.Position.X < ClickPoint.X )
                {
                    CurrentTopLeft.X = Cursor.Position.X;
                    CurrentBottomRight.X = ClickPoint.X;
                }
                else
                {
                    CurrentTopLeft.X = ClickPoint.X;
                    CurrentBottomRight.X = Cursor.Position.X;
                }
                if ( Cursor.Position.Y < ClickPoint.Y )
                {
                    CurrentTopLeft.Y = Cursor.Position.Y;
                    CurrentBottomRight.Y = ClickPoint.Y;
                }
                else
                {
                    CurrentTopLeft.Y = ClickPoint.Y;
                    CurrentBottomRight.Y = Cursor.Position.Y;
                } 
                


                _graphics.DrawRectangle(FramePen, CurrentTopLeft.X , CurrentTopLeft.Y, CurrentBottomRight.X- CurrentTopLeft.X,CurrentBottomRight.Y-CurrentTopLeft.Y );
            }
        }

        private void mouse_Up( object sender, MouseEventArgs e )
        {
            LeftButtonDown = false;
            // A click without a drag picks no region: it cancels, as Esc does.
            if (CurrentBottomRight.X == CurrentTopLeft.X || CurrentBottomRight.Y == CurrentTopLeft.Y)
            {
                DialogResult = DialogResult.Abort;
                return;
            }
            // Capture runs before DialogResult is set, while SaveScreen has already hidden the
            // form.
            SaveScreen();
            DialogResult = DialogResult.Yes;
        }

        private void frmScreenRegion_Shown( object sender, EventArgs e )
        {
            // The Graphics is created once here, and mouse_Down and mouse_Move draw through it.
            _graphics = CreateGraphics();
        }
    }
}
