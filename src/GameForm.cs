using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using System.Resources;

namespace Sudoku
{
    public partial class GameForm : Form
    {
        //this is the form showing the actual game
        private MainMenu mainMenu;
        private MenuItem menuItemView, menuItemNew, menuItemSettings, menuItemInstructions;

        private Rectangle left, middle, right, bottom;
        private Bitmap backgroundBmp, upperBmp, middleBmp, bottomBmp;
        private Bitmap[] upperButtonBmps, middleButtonBmps, bottomButtonBmps;
        private string txtLeft, txtRight;
        private Font font;
        int fontx, fonty;
        bool buttonDown, skip;
        int[][] grid;
        ImageAttributes attr;

        private Timer timer1;
        private int button;
        private int pressedButton;
        private int srow, scol;
        private byte gameMode, puzzleType;
        private string timerString;
        private int buttonPress;
        private Board board, solution;
        
        private Random random;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Left empty to avoid flicker; OnPaint paints the whole surface.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //to stop flickering
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Off-screen buffer, drawn in the order background, buttons, sheet so later layers
            // cover earlier ones.
            Bitmap bitmap = new Bitmap(this.Width, this.Height);

            Graphics g = Graphics.FromImage(bitmap);

            drawBackground(g);
            drawButtons(g);
            drawSheet(g);

            using (Pen p = new Pen(Color.Black))
            {
                SizeF sizeText1 = g.MeasureString(txtLeft, font);
                SizeF sizeText2 = g.MeasureString(txtRight, font);
                // Clock width is measured from a fixed "00:00:00" so the clock stays put as the
                // digits change.
                SizeF sizeText3 = g.MeasureString("00:00:00", font);
                SolidBrush brush = new SolidBrush(Color.FromArgb(222, 195, 156));
                SolidBrush blackbrush = new SolidBrush(Color.Black);

                // Status bar sits at y 247, 20 high; the left soft-key text is centred in a
                // 72-wide slot 10 from the edge, and shows in tan only while buttonPress is -1.
                g.DrawString(txtLeft, font, (this.buttonPress == -1 ? brush : blackbrush), 10 + (72 - sizeText1.Width) / 2, 247 + (20 - sizeText1.Height) / 2);
                // Right slot mirrors the left: Width - 72 - 10, tan only while buttonPress is +1.
                g.DrawString(txtRight, font, (this.buttonPress == +1 ? brush : blackbrush), this.Width - 72 - 10 + (72 - sizeText2.Width) / 2, 247 + (20 - sizeText2.Height) / 2);
                g.DrawString(timerString, font, brush, this.Width / 2 - sizeText3.Width / 2, 247 + (20 - sizeText3.Height) / 2);
            }

            e.Graphics.DrawImage(bitmap, 0, 0);

            g.Dispose();
            bitmap.Dispose();

            base.OnPaint(e);
        }
    }
}
