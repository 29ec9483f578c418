/*
 * Shows the store's score table: name and time headers, a rule under them, then one row per slot.
 * The status bar has Clear on the left soft key and Close on the right. A key is highlighted on
 * press and acts only if released inside the same key. Clear asks for confirmation, puts an empty
 * ScoreTable into the store's array and saves the store. The form is created once by MainForm and
 * shown again on each visit, so every paint reads the table afresh.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using System.Resources;

namespace Sudoku
{
    public partial class HighScoresForm : Form
    {
        //this is the form showing the scores
        private MainMenu mainMenu;
        private MenuItem menuItemExit;

        private SolidBrush brush, blackbrush;
        /// <summary>
        /// sscore picks both the table drawn and the left key's text; it starts at 0, the store's
        /// only table.
        /// </summary>
        private int buttonPress, sscore;

        private Bitmap backgroundBmp, buttonBmp;
        private Font font;
        private string txtRight;
        private string[] txtLeft;
        private ScoreTable[] scores;
        private Rectangle left, right;
        private DialogResult rslt;
        private ScoreStore scoreStore;

        /// <summary>
        /// Shows the store's tables; clearing one saves the store.
        /// </summary>
        public HighScoresForm(ScoreStore scoreStore)
        {
            InitializeComponent();

            this.scoreStore = scoreStore;
            // Scores returns the store's own array, so replacing an element here replaces the
            // store's table and Save writes the empty one.
            this.scores = scoreStore.Scores;
            this.brush = new SolidBrush(Color.FromArgb(222, 195, 156));
            this.blackbrush = new SolidBrush(Color.Black);
            this.font = new Font(FontFamily.GenericSerif, 9.0f, FontStyle.Bold);
            this.backgroundBmp = AppResources.Image.ReadBmpFromResources("menu_background.png");
            this.txtLeft = new string[] { "Clear" };
            this.txtRight = "Close";
            this.left = new Rectangle(LayoutConstants.Margin, LayoutConstants.StatusTop, LayoutConstants.SoftKeyWidth, LayoutConstants.StatusHeight);
            this.right = new Rectangle(240 - LayoutConstants.SoftKeyWidth - LayoutConstants.Margin, LayoutConstants.StatusTop, LayoutConstants.SoftKeyWidth, LayoutConstants.StatusHeight);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.brush.Dispose();
                this.blackbrush.Dispose();
                this.font.Dispose();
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the key under the finger is recorded; a press anywhere else clears it to 0.
            this.buttonPress = this.left.Contains(e.X, e.Y) ? -1 : (this.right.Contains(e.X, e.Y) ? +1 : 0);
            this.Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The left soft key clears the table after a Yes; the right one closes the screen.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.buttonPress == -1 && this.left.Contains(e.X, e.Y))
            {
                // Button2 makes No the default, so dismissing the question keeps the scores.
                this.rslt = MessageBox.Show("Clear the high scores?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (this.rslt == DialogResult.Yes)
                {
                    // A new ScoreTable has every name null, so every row draws empty.
                    this.scores[this.sscore] = new ScoreTable();
                    this.scoreStore.Save();
                }
            }
            else if (this.buttonPress == +1 && this.right.Contains(e.X, e.Y))
            {
                this.Close();
            }
            this.buttonPress = 0;
            this.Invalidate();
            base.OnMouseUp(e);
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
                // The Clear text is centred in the left slot by its measured width, as the right
                // slot is.
                SizeF sizeText1 = g.MeasureString(txtLeft[sscore], font);
                SizeF sizeText2 = g.MeasureString(txtRight, font);
                // The width of "00:00:00" sets where the time column starts (Width - width - 5),
                // so the header and every time begin at the same x.
                SizeF sizeText3 = g.MeasureString("00:00:00", font);

                // Left text is tan only while buttonPress is -1, otherwise black.
                g.DrawString(txtLeft[this.sscore], font, (this.buttonPress == -1 ? this.brush : blackbrush), LayoutConstants.Margin + (LayoutConstants.SoftKeyWidth - sizeText1.Width) / 2, LayoutConstants.StatusTop + (LayoutConstants.StatusHeight - sizeText1.Height) / 2);
                g.DrawString(txtRight, font, (this.buttonPress == +1 ? this.brush : blackbrush), this.Width - LayoutConstants.SoftKeyWidth - LayoutConstants.Margin + (LayoutConstants.SoftKeyWidth - sizeText2.Width) / 2, LayoutConstants.StatusTop + (LayoutConstants.StatusHeight - sizeText2.Height) / 2);

                // Both headers come from the text resources, at y 5.
                g.DrawString(AppResources.Text["name"], font, brush, 5, 5);
                g.DrawString(AppResources.Text["time"], font, brush, Width - sizeText3.Width - 5, 5);

                // The rule sits at y 19, one pixel above the first row.
                g.DrawLine(p, 5, 19, this.Width - 5, 19);

                // Rows step 12 pixels from y 20, so slot 17 lands at 224, above the status bar at
                // 247.
                for (int i = 0; i < LayoutConstants.ScoreSlots; i++)
                {
                    // getName and getTime return empty strings for unused slots, so those rows
                    // draw nothing.
                    g.DrawString(scores[sscore].getName(i), font, brush, 5, 20 + i * 12);
                    g.DrawString(scores[sscore].getTime(i), font, brush, Width - sizeText3.Width - 5, 20 + i * 12);
                }
            }

            e.Graphics.DrawImage(bitmap, 0, 0);

            g.Dispose();
            bitmap.Dispose();

            base.OnPaint(e);
        }
    }
}
