using System;
using System.Collections;
using System.Windows.Forms;

namespace Sudoku
{
    public partial class Board : System.IComparable
    {
        //this file is for the grids and their intercections
        public Cell[] Cells;
        /// <summary>
        /// Nine units of each kind, shared by the cells.
        /// </summary>
        public Unit[] BoxUnits, ColumnUnits, RowUnits;
        public ArrayList Conflicts;
        private int state;

        public Board()
        {
            this.Initialize();
        }

        /// <summary>
        /// Makes the 27 units before the 81 cells, since each cell joins its units when it is made.
        /// </summary>
        public void Initialize()
        {
            this.BoxUnits = new Unit[9];
            this.ColumnUnits = new Unit[9];
            this.RowUnits = new Unit[9];
            for (int i = 0; i < 9; i++)
            {
                this.BoxUnits[i] = new Unit(this);
                this.ColumnUnits[i] = new Unit(this);
                this.RowUnits[i] = new Unit(this);
            }

            this.Cells = new Cell[81];
            for (int i = 0; i < 81; i++)
            {
                this.Cells[i] = new Cell(this, i);
            }
            this.Conflicts = new ArrayList();
        }

        /// <summary>
        /// Sets a cell (-1 empties it) and gathers again the cells whose digit clashes.
        /// </summary>
        public void SetValue(int cell, int value)
        {
            this.Cells[cell].Value = value;
            this.Conflicts.Clear();
            foreach (Cell c in this.Cells)
            {
                if (c.Clashes())
                {
                    this.Conflicts.Add(c);
                }
            }
        }

        /// <summary>
        /// 0 when both boards hold the same values; otherwise the first cell that differs decides.
        /// </summary>
        public int CompareTo(object obj)
        {
            Board other = (Board)obj;
            for (int i = 0; i < 81; i++)
            {
                int difference = this.Cells[i].Value.CompareTo(other.Cells[i].Value);
                if (difference != 0)
                {
                    return difference;
                }
            }
            return 0;
        }
    }
    public class Unit
    {
        //the group class
        private Board board;
        private bool[] used;
        private ArrayList cells;

        public Unit(Board board)
        {
            this.board = board;
            // One flag per digit 1 to 9, stored at indices 0 to 8.
            this.used = new bool[9];
            this.cells = new ArrayList();
        }

        public void AddCell(Cell cell)
        {
            this.cells.Add(cell);
        }

        /// <summary>
        /// How many of the unit's cells hold digit.
        /// </summary>
        public int Count(int digit)
        {
            int count = 0;
            foreach (Cell cell in this.cells)
            {
                if (cell.Value == digit)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Keeps used right when one of the unit's cells goes from oldDigit to newDigit (-1 is empty).
        /// </summary>
        public void Change(int oldDigit, int newDigit)
        {
            if (oldDigit != -1)
            {
                this.used[oldDigit - 1] = this.Count(oldDigit) > 0;
            }
            if (newDigit != -1)
            {
                this.used[newDigit - 1] = true;
            }
        }

        public bool Uses(int digit)
        {
            return this.used[digit - 1];
        }

        /// <summary>
        /// The one empty cell of the unit that can take digit, or null when there is none or more.
        /// </summary>
        public Cell OnlyPlaceFor(int digit)
        {
            Cell place = null;
            if (this.used[digit - 1])
            {
                return null;
            }
            foreach (Cell cell in this.cells)
            {
                if (cell.Value == -1 && cell.CanTake(digit))
                {
                    if (place != null)
                    {
                        return null;
                    }
                    place = cell;
                }
            }
            return place;
        }
    }
}
