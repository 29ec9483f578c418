/*
 * Keeps one game in data/savedgrid.dat beside the executable. The constructor loads the file when
 * it exists. Resume hands the loaded game to GameForm once; SaveGame overwrites the file each time
 * the game screen is left or the program closes. The file holds three Int32 values (time, row,
 * column), then three Int32 values for each of the 81 cells in row order: the given, the board
 * value and the solution value. SaveGame and LoadSavedGame must keep this order identical.
 */
using System;
using System.IO;
using System.Reflection;

namespace Sudoku
{
    public partial class GameStore
    {
        //this thing deals with saving and loading the stuff
        private const string AppDataFolderName = "data";
        private const string FileName = "savedgrid.dat";

        byte gameState;
        Board savedBoard = null, savedSolution = null; //data of the saved sudoku sheet
        int selectedRow, selectedColumn, selectedCell, savedTime;
        byte mistakes;
        int[][] savedGrid = null;
        /// <summary>
        /// The folder of the running assembly, taken from its CodeBase URI as a local path.
        /// </summary>
        private static string AppDataFolderPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

        public GameStore()
        {
            mistakes = LayoutConstants.DefaultMistakes;
            savedTime = 0;
            selectedRow = -1;
            selectedCell = -1;
            selectedColumn = -1;
            gameState = 3;
            
            if (SavedGameExists())
            {
                LoadSavedGame();
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(Path.Combine(AppDataFolderPath, AppDataFolderName), FileName); }
        }

        public bool SavedGameExists()
        {
            return File.Exists(FilePath);
        }

        public void LoadSavedGame()
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(FilePath)))
            {
                savedTime = reader.ReadInt32();
                selectedRow = reader.ReadInt32();
                selectedColumn = reader.ReadInt32();
                savedBoard = new Board();
                savedSolution = new Board();
                savedGrid = new int[9][];
                for (int row = 0; row < 9; row++)
                {
                    savedGrid[row] = new int[9];
                    for (int column = 0; column < 9; column++)
                    {
                        savedGrid[row][column] = reader.ReadInt32();
                        // The board is filled through SetValue so its Conflicts list matches the
                        // loaded values; the solution is set cell by cell because its clashes are
                        // never used.
                        savedBoard.SetValue(row * 9 + column, reader.ReadInt32());
                        savedSolution.Cells[row * 9 + column].Value = reader.ReadInt32();
                    }
                }
            }
        }

        /// <summary>
        /// Writes a game: grid holds its givens (0 where the player writes), board its values, and
        /// time the seconds played.
        /// </summary>
        public void SaveGame(Board board, Board solution, int[][] grid, int time, int row, int column)
        {
            // Makes the data folder if it is missing; if it already exists, the call does nothing.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // File.Create truncates any earlier save, so the file only ever holds the latest game.
            using (BinaryWriter writer = new BinaryWriter(File.Create(FilePath)))
            {
                writer.Write(time);
                writer.Write(row);
                writer.Write(column);
                for (int i = 0; i < 81; i++)
                {
                    writer.Write(grid[i / 9][i % 9]);
                    writer.Write(board.Cells[i].Value);
                    writer.Write(solution.Cells[i].Value);
                }
            }
        }

        /// <summary>
        /// Hands the saved game to the game screen once; false when there is none to resume.
        /// </summary>
        public bool Resume(GameForm gameForm)
        {
            if (savedBoard == null)
            {
                return false;
            }
            gameForm.Play(savedBoard, savedSolution, savedGrid, savedTime, selectedRow, selectedColumn);
            // Clearing savedBoard alone is enough to make every later Resume return false, so
            // MainForm then makes a new puzzle.
            savedBoard = null;
            return true;
        }
    }
}
