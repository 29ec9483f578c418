using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;

namespace Sudoku
{
    public partial class MainForm : Form
    {
        //the main form for all the game stuff
        private ImageLabel[] labels;
        private bool isGameRunning;
        private bool isPaused;

        private string[] menuTexts;
        private string[] leftTexts;
        private string[] rightTexts;

        private byte menuIndex;
        private byte scoreIndex;
        private byte puzzleType; //the type of the puzzle
        private ScoreStore scoreStore; //scores
        private SplashForm splashForm; //splash screen
        private GameForm gameForm; //playing screen
        private HighScoresForm highScoresForm; //scores screen
        private InstructionsForm instructionsForm; //instructions screen
        private AboutForm aboutForm; //info screen
        private FinishForm finishForm; //name input screen
        private GameStore gameStore; //saving stuff

        int windowMessage;
        private PictureBox pictureBox;

        //for returning to the game if we were sent away
        [DllImport("coredll.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("coredll")]
        static extern IntPtr GetCapture();

        private enum ScreenId : int { None = -1, Splash = 0, Game = 1, HighScores = 2, Instructions = 3, About = 4, Finish = 5 }
        private enum Digit : int { Zero = 0, One = 1, Two = 2, Three = 3, Four = 4, Five = 5, Six = 6, Seven = 7 }
        private enum Mode : int { Default }
        private enum PlayerSide : int { Left = 0, Right = 1 }

        public MainForm()
        {
            // Screens start as null until they are first needed.
            this.gameForm = null;
            this.splashForm = null;
            this.highScoresForm = null;
            this.instructionsForm = null;
            this.aboutForm = null;
            this.finishForm = null;
            this.gameStore = null;

            InitializeComponent();
            
            this.Text = AppResources.Text["appName"];
            this.menuIndex = 0;
            this.scoreIndex = 0;
            // setGrid runs before the stores exist, so it must not depend on them.
            this.setGrid();
            this.scoreStore = new ScoreStore();

            // Puzzle type comes from the score store, which must be created first.
            this.puzzleType = this.scoreStore.GetPuzzleType();

            // The game store loads any saved game in its constructor, so newGame sees it.
            this.gameStore = new GameStore();
            this.newGame();
        }

        protected override void Dispose(bool disposing)
        {
            //clean the stuff up
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one menu button for each of menuTexts over the menu background.
        /// </summary>
        private void setGrid()
        {
            this.menuTexts = new string[] { "Play", "High scores", "Instructions", "About", "Exit" };
            Image[] images = new Image[] { AppResources.Image.ReadBmpFromResources("button.png"), AppResources.Image.ReadBmpFromResources("button_pressed.png") };
            this.labels = new ImageLabel[this.menuTexts.Length];
            for (int i = 0; i < this.labels.Length; i++)
            {
                this.labels[i] = new ImageLabel();
                this.labels[i].Images = images;
                this.labels[i].Text = this.menuTexts[i];
                this.labels[i].Bounds = new Rectangle((240 - images[0].Width) / 2, 34 + i * 42, images[0].Width, images[0].Height);
                this.labels[i].Click += new EventHandler(this.label_Click);
                this.Controls.Add(this.labels[i]);
            }
            this.pictureBox.SendToBack();
        }

        /// <summary>
        /// Prepares the game that Play opens: the saved game once, else a new puzzle.
        /// </summary>
        private void newGame()
        {
            if (this.gameForm == null)
            {
                this.gameForm = new GameForm(this.scoreStore);
            }
            if (!this.gameStore.Resume(this.gameForm))
            {
                this.gameForm.NewPuzzle(this.puzzleType);
            }
        }

        private void label_Click(object sender, EventArgs e)
        {
            this.menuIndex = (byte)Array.IndexOf(this.labels, sender);
            switch (this.menuIndex)
            {
                case 0:
                    this.play();
                    break;
                case 1:
                    this.showHighScores();
                    break;
                case 2:
                    if (this.instructionsForm == null)
                    {
                        this.instructionsForm = new InstructionsForm();
                    }
                    this.instructionsForm.ShowDialog();
                    break;
                case 3:
                    if (this.aboutForm == null)
                    {
                        this.aboutForm = new AboutForm();
                    }
                    this.aboutForm.ShowDialog();
                    break;
                default:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Opens the game; a solved one asks for a name, enters the time into the scores and shows
        /// them, then a new puzzle is prepared. The game is saved whenever its screen is left.
        /// </summary>
        private void play()
        {
            if (this.gameForm.ShowDialog() == DialogResult.OK)
            {
                this.finishForm = new FinishForm(this.gameForm.Time, (int)Mode.Default);
                if (this.finishForm.ShowDialog() == DialogResult.OK)
                {
                    this.scoreStore.AddScore(this.finishForm.PlayerName, this.gameForm.Time);
                    this.showHighScores();
                }
                this.puzzleType = this.scoreStore.GetPuzzleType();
                this.newGame();
            }
            this.gameForm.Save(this.gameStore);
        }

        private void showHighScores()
        {
            if (this.highScoresForm == null)
            {
                this.highScoresForm = new HighScoresForm(this.scoreStore);
            }
            this.highScoresForm.ShowDialog();
        }

        /// <summary>
        /// The splash shows first and closes itself on its timer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.splashForm = new SplashForm();
            this.splashForm.ShowDialog();
            base.OnLoad(e);
        }

        /// <summary>
        /// Closing the program saves the game in progress.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            this.gameForm.Save(this.gameStore);
            base.OnClosed(e);
        }
    }
}
