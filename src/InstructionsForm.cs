/*
 * Shows the instructions: the resource text "instructions" drawn at (5, 5) over the menu
 * background, with the two section headings underlined. Each paint goes through an off-screen
 * bitmap. The underline rows are fixed at y 19 and y 159, so the resource text's line layout has
 * to put "Gameplay:" and "In-game menu:" just above them.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;

namespace Sudoku
{
    public partial class InstructionsForm : Form
    {
        //this is the form showing the instructions
        private MainMenu mainMenu;
        private MenuItem menuItemExit;

        private SolidBrush headerBrush;
        private SolidBrush contentBrush;
        private Bitmap backgroundBmp;
        private Font headerFont;

        public InstructionsForm()
        {
            InitializeComponent();

            this.headerBrush = new SolidBrush(Color.FromArgb(222, 195, 156));
            this.contentBrush = new SolidBrush(Color.Black);
            this.headerFont = new Font(FontFamily.GenericSerif, 9.0f, FontStyle.Bold);

            this.backgroundBmp = AppResources.Image.ReadBmpFromResources("menu_background.png");
        }

        protected override void Dispose(bool disposing)
        {
            //clean the stuff up
            if (disposing)
            {
                this.headerBrush.Dispose();
                this.contentBrush.Dispose();
                this.headerFont.Dispose();
                this.backgroundBmp.Dispose();
            }
            base.Dispose(disposing);
        }

        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void drawBackground(Graphics g)
        {
            g.DrawImage(this.backgroundBmp, 0, 0);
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

            drawBackground(g);

            using (Pen p = new Pen(Color.FromArgb(222, 195, 156)))
            {
                SizeF sizef;
                // The whole text goes out in one DrawString, with its line breaks coming from the
                // resource.
                g.DrawString(AppResources.Text["instructions"], headerFont, headerBrush, 5, 5);
                sizef = g.MeasureString("Gameplay:", headerFont);
                // The underline runs from x 5 to the measured width of the heading, so its length
                // follows the font.
                g.DrawLine(p, 5, 19, (int)sizef.Width, 19);
                sizef = g.MeasureString("In-game menu:", headerFont);
                // The same rule for the second heading, at the fixed row y 159.
                g.DrawLine(p, 5, 159, (int)sizef.Width, 159);
            }

            e.Graphics.DrawImage(bitmap, 0, 0);

            g.Dispose();
            bitmap.Dispose();

            base.OnPaint(e);
        }
    }
}
