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
    }
    public class Unit
    {
        //the group class
        private Board board;
        private bool[] used;
        private ArrayList cells;

        public Unit(Board dataStructure)
        {
            this.board = dataStructure;
            // One flag per digit 1 to 9, stored at indices 0 to 8.
            this.used = new bool[9];
            this.cells = new ArrayList();
        }
    }
}
