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

        public Cell(Board board, int cell)
        {
            // -1 marks an empty cell.
            this.value = -1;

            int col = cell % 9;
            column = board.ColumnUnits[col];
            column.AddCell(this);

            int rowIndex = cell / 9;
            row = board.RowUnits[rowIndex];
            row.AddCell(this);

            // Box index runs across then down; e.g. cell 40 is column 4, row 4, box 1 + 1 * 3 = 4.
            int square = (col / 3) + (rowIndex / 3) * 3;
            box = board.BoxUnits[square];
            box.AddCell(this);

            links = new ArrayList();
        }

        public int Value
        {
            get { return this.value; }
            set
            {
                int old = this.value;
                this.value = value;
                row.Change(old, value);
                column.Change(old, value);
                box.Change(old, value);
            }
        }

        /// <summary>
        /// True when digit is in none of the cell's row, column and box.
        /// </summary>
        public bool CanTake(int digit)
        {
            return !row.Uses(digit) && !column.Uses(digit) && !box.Uses(digit);
        }

        /// <summary>
        /// True when the cell's digit stands again in its row, column or box.
        /// </summary>
        public bool Clashes()
        {
            return value != -1 && (row.Count(value) > 1 || column.Count(value) > 1 || box.Count(value) > 1);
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
        private Board answer;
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

        /// <summary>
        /// The puzzle made; answer is its solution.
        /// </summary>
        public Board Puzzle;

        public Board Answer
        {
            get { return answer; }
        }

        /// <summary>
        /// Fills answer with a random complete grid, then empties its cells in random order
        /// while the puzzle keeps one solution and stays within the level's limits; the pass ends
        /// once maxTries cells in a row could not be emptied.
        /// </summary>
        private void Generate()
        {
            answer = new Board();
            Search(answer, 1);
            Puzzle = Copy(answer);

            candidates = new ArrayList();
            for (int i = 0; i < 81; i++)
            {
                candidates.Insert(random.Next(candidates.Count + 1), i);
            }

            int failures = 0;
            for (int i = 0; i < candidates.Count && failures < maxTries; i++)
            {
                Cell cell = Puzzle.Cells[(int)candidates[i]];
                int digit = cell.Value;
                cell.Value = -1;

                int hidden, guesses;
                Measure(Puzzle, answer, out hidden, out guesses);
                if (hidden <= freeThreshold[level] && guesses <= guessMaxArray[level] && Search(Copy(Puzzle), 2) == 1)
                {
                    failures = 0;
                }
                else
                {
                    cell.Value = digit;
                    failures++;
                }
            }
        }

        /// <summary>
        /// Counts the board's solutions up to limit, trying the cell with the fewest candidates
        /// first; the board is left holding the last solution found.
        /// </summary>
        private int Search(Board board, int limit)
        {
            Cell best = null;
            int bestCount = 10;
            foreach (Cell cell in board.Cells)
            {
                int count = cell.Value == -1 ? CandidateCount(cell) : 10;
                if (count < bestCount)
                {
                    best = cell;
                    bestCount = count;
                }
            }
            if (best == null)
            {
                return 1;
            }

            int found = 0;
            int start = random.Next(9);
            for (int k = 0; k < 9 && found < limit; k++)
            {
                int digit = 1 + (start + k) % 9;
                if (best.CanTake(digit))
                {
                    best.Value = digit;
                    found += Search(board, limit - found);
                    if (found < limit)
                    {
                        best.Value = -1;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Solves a copy of puzzle as a player would: naked singles are free, while hidden singles
        /// and guesses (the answer's digit in the cell with the fewest candidates) are counted.
        /// </summary>
        public static void Measure(Board puzzle, Board answer, out int hidden, out int guesses)
        {
            Board board = Copy(puzzle);
            hidden = 0;
            guesses = 0;
            while (true)
            {
                bool placed = false;
                int best = -1, bestCount = 10;
                for (int i = 0; i < 81; i++)
                {
                    Cell cell = board.Cells[i];
                    if (cell.Value != -1)
                    {
                        continue;
                    }
                    int count = CandidateCount(cell);
                    if (count == 1)
                    {
                        cell.Value = answer.Cells[i].Value;
                        placed = true;
                    }
                    else if (count < bestCount)
                    {
                        best = i;
                        bestCount = count;
                    }
                }

                if (placed)
                {
                    continue;
                }
                if (best == -1)
                {
                    return;
                }
                if (PlaceHiddenSingle(board))
                {
                    hidden++;
                }
                else
                {
                    guesses++;
                    board.Cells[best].Value = answer.Cells[best].Value;
                }
            }
        }

        private static bool PlaceHiddenSingle(Board board)
        {
            foreach (Unit[] units in new Unit[][] { board.RowUnits, board.ColumnUnits, board.BoxUnits })
            {
                foreach (Unit unit in units)
                {
                    for (int digit = 1; digit <= 9; digit++)
                    {
                        Cell cell = unit.OnlyPlaceFor(digit);
                        if (cell != null)
                        {
                            cell.Value = digit;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private static int CandidateCount(Cell cell)
        {
            int count = 0;
            for (int digit = 1; digit <= 9; digit++)
            {
                if (cell.CanTake(digit))
                {
                    count++;
                }
            }
            return count;
        }

        private static Board Copy(Board source)
        {
            Board board = new Board();
            for (int i = 0; i < 81; i++)
            {
                board.Cells[i].Value = source.Cells[i].Value;
            }
            return board;
        }
    }
}
