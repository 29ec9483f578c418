/*
 * Shows the splash image on a modal form until its timer's first tick closes it. The timer starts
 * in the constructor, after the image has loaded. Each paint copies splash.png through an
 * off-screen bitmap. MainForm shows this form in OnLoad, so the menu waits until the splash has
 * closed.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.Resources;

namespace Sudoku
{
    public partial class SplashForm : Form
    {
        //this form shows the title and all
        private System.Windows.Forms.Timer timer1;

        private Bitmap ImageSplash;

        public SplashForm()
        {
            InitializeComponent();
            this.ImageSplash = AppResources.Image.ReadBmpFromResources("splash.png");
            timer1.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            //clean the stuff up
            if (disposing)
            {
                this.ImageSplash.Dispose();
            }
            base.Dispose(disposing);
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped before Close so a second tick cannot close the form again.
            timer1.Enabled = false;
            this.Close();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //so it doesn't flicker
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //add buffering to the drawing so no flicker
            Bitmap bitmap = new Bitmap(this.Width, this.Height);

            Graphics g = Graphics.FromImage(bitmap);

            // The image is drawn at the origin with no scaling.
            g.DrawImage(ImageSplash, 0, 0);
            
            e.Graphics.DrawImage(bitmap, 0, 0);

            //cleanup
            g.Dispose();
            bitmap.Dispose();

            base.OnPaint(e);
        }
    }
}
