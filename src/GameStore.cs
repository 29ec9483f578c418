using System;
using System.IO;
using System.Reflection;

namespace Sudoku
{
    public partial class GameStore
    {
        //this thing deals with saving and loading the stuff
        private const string AppDataFolderName = "data";
        /// <summary>
        /// Lives in the data folder next to the executable, since AppDataFolderPath is built from
        /// the assembly's CodeBase.
        /// </summary>
        private const string FileName = "savedgrid.dat";

        byte gameState;
        Board savedBoard = null, savedSolution = null; //data of the saved sudoku sheet
        int selectedRow, selectedColumn, selectedCell, savedTime;
        byte mistakes;
        int[][] savedGrid = null;
        private static string AppDataFolderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase.Replace("file:///", String.Empty));

        public GameStore()
        {
            mistakes = 5;
            savedTime = 0;
            // -1 means no row, column or cell is selected.
            selectedRow = -1;
            selectedCell = -1;
            selectedColumn = -1;
            gameState = 3;
            
            // Defaults above stay in place when there is no saved game to overwrite them.
            if (SavedGameExists())
            {
                LoadSavedGame();
            }
        }
    }
}
