/*
 * Groups three boards and an index in private fields.
 */
namespace Sudoku
{
    public class Snapshot
    {
        private Board board, solution, original;
        private int index;
    }
}
