/*
 * Runs one puzzle on a modal screen. NewPuzzle or Play hands it a board, its solution and a grid
 * of givens. A tap on the sheet selects a cell, and a tap on a digit button writes that digit
 * through enter into Board.SetValue, which rebuilds the board's Conflicts list. When the board
 * equals the solution, the form sets DialogResult.OK and MainForm takes over. Every paint redraws
 * the background, the digit buttons, the sheet and the status bar into one bitmap. Each timer tick
 * adds a second to time and repaints.
 */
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

        /// <summary>
        /// Hit areas that OnMouseDown tests and the painting code draws in: the two soft keys, the
        /// sheet and the digit button row.
        /// </summary>
        private Rectangle left, middle, right, bottom;
        private Bitmap backgroundBmp, upperBmp, middleBmp, bottomBmp;
        private Bitmap[] upperButtonBmps, middleButtonBmps, bottomButtonBmps;
        private string txtLeft, txtRight;
        private Font font;
        int fontx, fonty;
        bool buttonDown, skip;
        /// <summary>
        /// Givens by [row][column]: a nonzero entry is a clue, which enter refuses to change and
        /// drawSheet paints black.
        /// </summary>
        int[][] grid;
        ImageAttributes attr;

        private Timer timer1;
        private int button;
        /// <summary>
        /// Index 0 to 8 of the digit button being held, or -1 when none is held; it picks the
        /// pressed image in drawButtons.
        /// </summary>
        private int pressedButton;
        /// <summary>
        /// Selected cell, with -1 meaning no selection; both are always set together.
        /// </summary>
        private int srow, scol;
        private byte gameMode, puzzleType;
        private string timerString;
        /// <summary>
        /// Which soft key is held (-1 left, +1 right, 0 none). It is set on press and checked on
        /// release, so a key acts only when both happen inside it.
        /// </summary>
        private int buttonPress;
        private Board board, solution;
        
        private Random random;
        private ScoreStore scoreStore;
        private int time;

        /// <summary>
        /// The sheet of 9 x 9 cells of 23 pixels is middle, the row of digit buttons 1 to 9 under
        /// it is bottom; the soft keys are left and right in the status bar.
        /// </summary>
        public GameForm(ScoreStore scoreStore)
        {
            InitializeComponent();

            this.scoreStore = scoreStore;
            this.font = new Font(FontFamily.GenericSerif, 9.0f, FontStyle.Bold);
            this.backgroundBmp = AppResources.Image.ReadBmpFromResources("menu_background.png");
            this.bottomButtonBmps = new Bitmap[] { AppResources.Image.ReadBmpFromResources("button.png"), AppResources.Image.ReadBmpFromResources("button_pressed.png") };
            this.txtLeft = "Back";
            this.txtRight = "Clear";
            // The left key spans x 10 to 82. The right key spans 240 - 72 - 10 = 158 to 230. Both
            // sit in the status bar at y 247 to 267.
            this.left = new Rectangle(LayoutConstants.Margin, LayoutConstants.StatusTop, LayoutConstants.SoftKeyWidth, LayoutConstants.StatusHeight);
            this.right = new Rectangle(240 - LayoutConstants.SoftKeyWidth - LayoutConstants.Margin, LayoutConstants.StatusTop, LayoutConstants.SoftKeyWidth, LayoutConstants.StatusHeight);
            // A 207-pixel square from (16, 4), so the sheet ends at x 223 and y 211.
            this.middle = new Rectangle(16, 4, 9 * 23, 9 * 23);
            // Nine buttons 26 wide from x 3 (ending at 237), in the band y 217 to 243 just above
            // the status bar.
            this.bottom = new Rectangle(3, 217, 9 * 26, 26);
            this.pressedButton = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.font.Dispose();
                this.backgroundBmp.Dispose();
                this.bottomButtonBmps[0].Dispose();
                this.bottomButtonBmps[1].Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Seconds played.
        /// </summary>
        public int Time
        {
            get { return this.time; }
        }

        /// <summary>
        /// A new puzzle of the given type, the clock from 0.
        /// </summary>
        public void NewPuzzle(byte type)
        {
            PuzzleGenerator generator = new PuzzleGenerator(type);
            int[][] givens = new int[9][];
            for (int row = 0; row < 9; row++)
            {
                givens[row] = new int[9];
                for (int column = 0; column < 9; column++)
                {
                    // Math.Max turns an empty cell (-1) into 0, so givens hold 0 where the player
                    // writes and the clue digit everywhere else.
                    givens[row][column] = Math.Max(0, generator.Puzzle.Cells[row * 9 + column].Value);
                }
            }
            // The clock starts at 0, and -1, -1 means no cell is selected.
            this.Play(generator.Puzzle, generator.Answer, givens, 0, -1, -1);
        }

        /// <summary>
        /// Takes a game: grid holds its givens (0 where the player writes), time the seconds
        /// played, row and column the selected cell (-1 for none).
        /// </summary>
        public void Play(Board board, Board solution, int[][] grid, int time, int row, int column)
        {
            this.board = board;
            this.solution = solution;
            this.grid = grid;
            this.time = time;
            this.srow = row;
            this.scol = column;
            // The formatted time is cached so OnPaint does not have to format it.
            this.timerString = TimeFormatter.Format(time);
            this.Invalidate();
        }

        public void Save(GameStore gameStore)
        {
            gameStore.SaveGame(this.board, this.solution, this.grid, this.time, this.srow, this.scol);
        }

        /// <summary>
        /// The clock runs while the screen is open.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // ShowDialog makes the form visible, which starts the timer, and closing hides it,
            // which stops it; Time therefore counts only seconds spent on this screen.
            this.timer1.Enabled = this.Visible;
            base.OnVisibleChanged(e);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.time++;
            this.timerString = TimeFormatter.Format(this.time);
            this.Invalidate();
        }

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            // The stored type is read on each New, so a level picked in Settings applies to the
            // next puzzle, not the current one.
            this.NewPuzzle(this.scoreStore.GetPuzzleType());
        }

        private void menuItemSettings_Popup(object sender, EventArgs e)
        {
            foreach (MenuItem item in this.menuItemSettings.MenuItems)
            {
                // A level item is checked when its Index equals the stored type.
                item.Checked = item.Index == this.scoreStore.GetPuzzleType();
            }
        }

        /// <summary>
        /// The level items stand in the order of PuzzleGenerator.Difficulty.
        /// </summary>
        private void menuItemLevel_Click(object sender, EventArgs e)
        {
            // SetPuzzleType also saves the score file right away.
            this.scoreStore.SetPuzzleType((byte)((MenuItem)sender).Index);
        }

        private void menuItemInstructions_Click(object sender, EventArgs e)
        {
            // The using block disposes the instructions dialog once it has closed.
            using (InstructionsForm instructionsForm = new InstructionsForm())
            {
                instructionsForm.ShowDialog();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The soft keys only record the press here; their action waits for OnMouseUp.
            if (this.left.Contains(e.X, e.Y))
            {
                this.buttonPress = -1;
            }
            else if (this.right.Contains(e.X, e.Y))
            {
                this.buttonPress = +1;
            }
            else if (this.middle.Contains(e.X, e.Y))
            {
                // A tap at (85, 50) gives row (50 - 4) / 23 = 2 and column (85 - 16) / 23 = 3, so
                // cell 2 * 9 + 3 = 21 is selected.
                this.srow = (e.Y - this.middle.Y) / 23;
                this.scol = (e.X - this.middle.X) / 23;
            }
            else if (this.bottom.Contains(e.X, e.Y))
            {
                // Digit buttons act on press: a tap at x 60 gives (60 - 3) / 26 = 2, which writes
                // digit 3.
                this.pressedButton = (e.X - this.bottom.X) / 26;
                this.enter(this.pressedButton + 1);
            }
            this.Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The left soft key goes back to the main menu, the right one empties the selected cell.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.buttonPress == -1 && this.left.Contains(e.X, e.Y))
            {
                // Closing ends ShowDialog in MainForm.play, which then saves the game.
                this.Close();
            }
            else if (this.buttonPress == +1 && this.right.Contains(e.X, e.Y))
            {
                this.enter(-1);
            }
            // Releasing anywhere clears both pressed states, so the next paint draws every key and
            // button released.
            this.buttonPress = 0;
            this.pressedButton = -1;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Writes digit (-1 empties) into the selected cell unless it is a given; a board equal to
        /// the solution stops the clock and hands the finish to MainForm.
        /// </summary>
        private void enter(int digit)
        {
            // The srow check comes first, so the grid is never indexed with -1 when nothing is
            // selected.
            if (this.srow == -1 || this.grid[this.srow][this.scol] != 0)
            {
                return;
            }
            // Passing -1 empties the cell; SetValue rescans all 81 cells for clashes after every
            // write.
            this.board.SetValue(this.srow * 9 + this.scol, digit);
            // CompareTo returns 0 only when every one of the 81 values matches, so a full board
            // that differs anywhere does not finish the game.
            if (this.board.CompareTo(this.solution) == 0)
            {
                // The timer is stopped before the form closes so Time keeps the finishing value
                // for FinishForm and the scores.
                this.timer1.Enabled = false;
                // Setting DialogResult on a modal form closes it, and play reads the OK.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void drawBackground(Graphics g)
        {
            g.DrawImage(this.backgroundBmp, 0, 0);
        }

        private void drawButtons(Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(222, 195, 156)))
            {
                for (int i = 0; i < 9; i++)
                {
                    // Buttons step 26 pixels but are drawn 25 wide, which leaves a one-pixel gap
                    // between them.
                    Rectangle rect = new Rectangle(this.bottom.X + i * 26, this.bottom.Y, 25, 26);
                    // Image 1 is the pressed look, used only for the button whose index equals
                    // pressedButton.
                    g.DrawImage(this.bottomButtonBmps[i == this.pressedButton ? 1 : 0], rect);
                    this.drawCentered(g, (i + 1).ToString(), brush, rect);
                }
            }
        }

        /// <summary>
        /// Draws the sheet itself: the selected cell marked, givens black, the player's digits
        /// blue and clashing digits red.
        /// </summary>
        private void drawSheet(Graphics g)
        {
            g.FillRectangle(Brushes.White, this.middle);
            if (this.srow != -1)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(222, 195, 156)))
                {
                    // The selected cell is filled before the grid lines and digits so that both
                    // draw on top of the highlight.
                    g.FillRectangle(brush, this.middle.X + this.scol * 23, this.middle.Y + this.srow * 23, 23, 23);
                }
            }
            for (int i = 0; i <= 9; i++)
            {
                using (Pen pen = new Pen(i % 3 == 0 ? Color.Black : Color.Gray, i % 3 == 0 ? 2 : 1))
                {
                    g.DrawLine(pen, this.middle.X + i * 23, this.middle.Y, this.middle.X + i * 23, this.middle.Bottom);
                    g.DrawLine(pen, this.middle.X, this.middle.Y + i * 23, this.middle.Right, this.middle.Y + i * 23);
                }
            }
            for (int i = 0; i < 81; i++)
            {
                Cell cell = this.board.Cells[i];
                if (cell.Value != -1)
                {
                    // Red wins over the given and player colours. A clue 5 repeated by the player
                    // in its row draws red in both cells.
                    Brush brush = this.board.Conflicts.Contains(cell) ? Brushes.Red : (this.grid[i / 9][i % 9] != 0 ? Brushes.Black : Brushes.Blue);
                    this.drawCentered(g, cell.Value.ToString(), brush, new Rectangle(this.middle.X + i % 9 * 23, this.middle.Y + i / 9 * 23, 23, 23));
                }
            }
        }

        private void drawCentered(Graphics g, string text, Brush brush, Rectangle rect)
        {
            SizeF size = g.MeasureString(text, this.font);
            // Each string is centred in its rectangle by half of the leftover width and height.
            g.DrawString(text, this.font, brush, rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //to stop flickering
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap bitmap = new Bitmap(this.Width, this.Height);

            Graphics g = Graphics.FromImage(bitmap);

            drawBackground(g);
            drawButtons(g);
            drawSheet(g);

            SizeF sizeText1 = g.MeasureString(txtLeft, font);
            SizeF sizeText2 = g.MeasureString(txtRight, font);
            // The clock is centred by the width of "00:00:00" rather than the live string, so its
            // position stays fixed as the digits change.
            SizeF sizeText3 = g.MeasureString("00:00:00", font);
            SolidBrush brush = new SolidBrush(Color.FromArgb(222, 195, 156));
            SolidBrush blackbrush = new SolidBrush(Color.Black);

            // The left key's text is centred in its 72-pixel slot, and is tan while held and black
            // otherwise.
            g.DrawString(txtLeft, font, (this.buttonPress == -1 ? brush : blackbrush), LayoutConstants.Margin + (LayoutConstants.SoftKeyWidth - sizeText1.Width) / 2, LayoutConstants.StatusTop + (LayoutConstants.StatusHeight - sizeText1.Height) / 2);
            // Right slot mirrors the left, tan only while buttonPress is +1.
            g.DrawString(txtRight, font, (this.buttonPress == +1 ? brush : blackbrush), this.Width - LayoutConstants.SoftKeyWidth - LayoutConstants.Margin + (LayoutConstants.SoftKeyWidth - sizeText2.Width) / 2, LayoutConstants.StatusTop + (LayoutConstants.StatusHeight - sizeText2.Height) / 2);
            // The clock always draws in tan, centred across the form in the status bar.
            g.DrawString(timerString, font, brush, this.Width / 2 - sizeText3.Width / 2, LayoutConstants.StatusTop + (LayoutConstants.StatusHeight - sizeText3.Height) / 2);

            brush.Dispose();
            blackbrush.Dispose();

            // The composed frame reaches the screen in one copy, which is why OnPaintBackground
            // draws nothing.
            e.Graphics.DrawImage(bitmap, 0, 0);

            g.Dispose();
            bitmap.Dispose();

            base.OnPaint(e);
        }
    }
}
