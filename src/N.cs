using System;
using System.Collections;

namespace Sudoku
{
    /// <summary>
    /// A cell joins its column, row and box at creation, so the board's units must exist before any
    /// cell is made.
    /// </summary>
    public class Cell
    {
        //this connects the groups and cells
        private int value;
        private Unit box, column, row;
        private ArrayList links;

        public Cell(Board dataStructure, int cell)
        {
            // -1 marks an empty cell.
            this.value = -1;

            int col = cell % 9;
            column = dataStructure.ColumnUnits[col];
            column.AddCell(this);

            int rowIndex = cell / 9;
            row = dataStructure.RowUnits[rowIndex];
            row.AddCell(this);

            // Box index runs across then down; e.g. cell 40 is column 4, row 4, box 1 + 1 * 3 = 4.
            int square = (col / 3) + (rowIndex / 3) * 3;
            box = dataStructure.BoxUnits[square];
            box.AddCell(this);

            links = new ArrayList();
        }
    }

    public partial class PuzzleGenerator
    {//helps in generating the sudoku grids

        public enum Difficulty : int { Easy, Medium, Hard, Expert }

        /// <summary>
        /// Both tables are indexed by difficulty, Easy to Expert.
        /// </summary>
        private static readonly int[] guessMaxArray = { 0, 3, 9, 26 };
        private static readonly int[] freeThreshold = { 0, 8, 25, 1000 };

        private const int maxTries = 15;

        private int level;
        private Board answerArray;
        private ArrayList candidates;
        
        private Random random;

        /// <summary>
        /// type becomes the level and the puzzle is made at once in the constructor.
        /// </summary>
        public PuzzleGenerator(int type)
        {
            level = type;

            random = new Random();
            Generate();
        }
    }
}
