using System;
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
    }
}
