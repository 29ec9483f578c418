/*
 * Tests the game screen, the finish dialog and the two stores with xUnit, without starting a
 * message loop. TappedGameForm turns cell and digit positions into mouse down and up pairs on the
 * form's pixel layout. Game builds a level 0 puzzle and passes it to Play. The tests cover writing
 * and clearing digits, keeping givens, finishing a solved board, a save and resume round trip, the
 * name check on finishing, and the ordered score table read back from its file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Sudoku.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Subclassed to reach the protected mouse handlers.
        /// </summary>
        class TappedGameForm : GameForm
        {
            public TappedGameForm() : base(new ScoreStore()) { }

            public void Tap(int x, int y)
            {
                // A tap is a left-button down, then up, at one point.
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }

            /// <summary>
            /// Centre of a 23-pixel cell in a grid starting at (16, 4): cell 10 is row 1, column 1,
            /// so the tap lands at (50, 38).
            /// </summary>
            public void TapCell(int cell) => Tap(16 + cell % 9 * 23 + 11, 4 + cell / 9 * 23 + 11);

            /// <summary>
            /// Centre of a digit button on the row at y 230, with buttons 26 pixels apart from x 3:
            /// digit 3 taps (67, 230).
            /// </summary>
            public void TapDigit(int digit) => Tap(3 + (digit - 1) * 26 + 12, 230);
        }

        // A new Easy game handed to the game screen as GameStore.Resume hands a saved one.
        static TappedGameForm Game(out Board board, out Board answer)
        {
            PuzzleGenerator generator = new PuzzleGenerator(0);
            board = generator.Puzzle;
            answer = generator.Answer;
            Board puzzle = board;
            // Givens grid with 0 for empty cells, because Max turns their -1 into 0.
            int[][] givens = Enumerable.Range(0, 9).Select(r => Enumerable.Range(0, 9).Select(c => System.Math.Max(0, puzzle.Cells[r * 9 + c].Value)).ToArray()).ToArray();
            TappedGameForm form = new TappedGameForm();
            // 42 is the starting time, and the first test expects Time to still read 42 once the
            // board is solved.
            form.Play(board, answer, givens, 42, -1, -1);
            return form;
        }

        [Fact]
        public void MainFormShowsTheFiveMenuButtons()
        {
            MainForm form = new MainForm();
            Assert.Equal(new[] { "Play", "High scores", "Instructions", "About", "Exit" }, form.Controls.OfType<ImageLabel>().Select(l => l.Text));
            Assert.Equal("Sudoku", form.Text);
        }

        [Fact]
        public void TapsWriteAndClearDigitsKeepGivensAndASolvedBoardFinishes()
        {
            Board board, answer;
            TappedGameForm form = Game(out board, out answer);
            // Empty cells hold -1, and given is the first filled cell.
            int[] empty = Enumerable.Range(0, 81).Where(i => board.Cells[i].Value == -1).ToArray();
            int given = Enumerable.Range(0, 81).First(i => board.Cells[i].Value != -1);

            form.TapCell(empty[0]);
            form.TapDigit(3);
            // A second digit on the same cell replaces the first, so 4 stays.
            form.TapDigit(4);
            Assert.Equal(4, board.Cells[empty[0]].Value);
            // The tap at (200, 257) clears the selected cell back to -1.
            form.Tap(200, 257);
            Assert.Equal(-1, board.Cells[empty[0]].Value);

            form.TapCell(given);
            // value % 9 + 1 always differs from value: 9 gives 1, and 4 gives 5.
            form.TapDigit(board.Cells[given].Value % 9 + 1);
            form.Tap(200, 257);
            Assert.Equal(answer.Cells[given].Value, board.Cells[given].Value);

            foreach (int cell in empty)
            {
                // The form stays open until the last empty cell gets its answer digit.
                Assert.Equal(DialogResult.None, form.DialogResult);
                form.TapCell(cell);
                form.TapDigit(answer.Cells[cell].Value);
            }
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(42, form.Time);
        }

        [Fact]
        public void SavedGameComesBackThroughANewGameStoreOnce()
        {
            // The data lies beside the executable, wherever the program is started from.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            // The save file sits in a data folder beside the test assembly, not under the current
            // directory.
            string path = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(GameStore).Assembly.CodeBase).LocalPath), "data", "savedgrid.dat");
            // Deleting it first means the bytes read back come only from this run.
            File.Delete(path);
            Board board, answer;
            TappedGameForm form = Game(out board, out answer);
            form.TapCell(board.Cells.ToList().FindIndex(c => c.Value == -1));
            form.TapDigit(7);
            form.Save(new GameStore());
            byte[] saved = File.ReadAllBytes(path);

            GameStore store = new GameStore();
            TappedGameForm resumed = new TappedGameForm();
            Assert.True(store.Resume(resumed));
            // A second Resume on the same store finds nothing, so a saved game comes back once.
            Assert.False(store.Resume(resumed));
            resumed.Save(store);
            // Saving the resumed game writes the same bytes, so save and resume keep the whole
            // game.
            Assert.Equal(saved, File.ReadAllBytes(path));
        }

        [Fact]
        public void FinishNeedsANameAndShowsTheTime()
        {
            // 3725 seconds is 1 hour, 2 minutes and 5 seconds, which gives 01:02:05.
            FinishForm finish = new FinishForm(3725, 0);
            MenuItem ok = finish.Menu.MenuItems[0];
            Assert.Contains(finish.Controls.OfType<Label>(), l => l.Text == "Your time: 01:02:05");
            ok.PerformClick();
            // OK with an empty name leaves the dialog open.
            Assert.Equal(DialogResult.None, finish.DialogResult);
            finish.Controls.OfType<TextBox>().Single().Text = "Ann";
            ok.PerformClick();
            Assert.Equal(DialogResult.OK, finish.DialogResult);
            Assert.Equal("Ann", finish.PlayerName);
        }

        [Fact]
        public void ScoresStayInOrderOfTimeWithinEighteenSlotsAndComeBackFromTheFile()
        {
            ScoreStore store = new ScoreStore();
            // A fresh table keeps scores from earlier runs out of table 0.
            store.Scores[0] = new ScoreTable();
            for (int i = 0; i < 18; i++)
            {
                store.AddScore("P" + i, 100 + i);
            }
            // After times 100 to 117, Slow at 500 is slower than all 18 and does not get in. Tie
            // at 100 lands after P0, and Fast at 50 goes first. P16 and P17 drop off, which leaves
            // P15 in slot 17.
            store.AddScore("Slow", 500);
            store.AddScore("Tie", 100);
            store.AddScore("Fast", 50);
            store.SetPuzzleType(2);

            // The new store is expected to read these scores and the puzzle type back from the
            // file.
            ScoreStore loaded = new ScoreStore();
            ScoreTable table = loaded.Scores[0];
            Assert.Equal(new[] { "Fast", "P0", "Tie", "P1" }, Enumerable.Range(0, 4).Select(table.getName));
            Assert.Equal("00:00:50", table.getTime(0));
            Assert.Equal("P15", table.getName(17));
            Assert.Equal(2, loaded.GetPuzzleType());
            // An empty table gives an empty string for a missing time.
            Assert.Equal(string.Empty, new ScoreTable().getTime(0));
        }
    }
}
