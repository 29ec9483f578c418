/*
 * Shows the about screen: the menu background with the resource text "aboutText" centred on it.
 * Each paint goes through an off-screen bitmap. The constructor loads the brush, font and
 * background once, Dispose releases them, and the Exit menu item closes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;

namespace Sudoku
{
    public partial class AboutForm : Form
    {
        //this form shows a little info on the game
        private MainMenu mainMenu;
        private MenuItem menuItemExit;
        private Bitmap backgroundBmp;
        private SolidBrush brush;
        private Font titleFont;

        public AboutForm()
        {
            InitializeComponent();

            // The same tan the other screens use for their highlighted text.
            brush = new SolidBrush(Color.FromArgb(222, 195, 156));
            titleFont = new Font(FontFamily.GenericSerif, 9.0f, FontStyle.Bold);

            this.backgroundBmp = AppResources.Image.ReadBmpFromResources("menu_background.png");
        }

        protected override void Dispose(bool disposing)
        {
            //clean the stuff up
            if (disposing)
            {
                this.backgroundBmp.Dispose();
                this.brush.Dispose();
                this.titleFont.Dispose();
            }
            base.Dispose(disposing);
        }

        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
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
            g.DrawImage(backgroundBmp, 0, 0);

            // The text is centred by taking half its measured size off the form's centre; text 100
            // wide on a form 240 wide starts at x = 70.
            SizeF sizef = g.MeasureString(AppResources.Text["aboutText"], this.titleFont);
            g.DrawString(AppResources.Text["aboutText"], titleFont, brush, this.Width / 2 - sizef.Width / 2, this.Height / 2 - sizef.Height / 2);

            // Copying the finished bitmap in one call means the screen never shows a half-drawn
            // frame.
            e.Graphics.DrawImage(bitmap, 0, 0);

            //cleanup
            g.Dispose();
            bitmap.Dispose();
            
            base.OnPaint(e);
        }
    }
}
