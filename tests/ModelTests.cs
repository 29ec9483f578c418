/*
 * Checks the puzzle model with xUnit, with parallel test runs turned off for the assembly.
 * Solutions counts solutions by backtracking, separately from the generator, to confirm that each
 * generated puzzle has exactly one solution. Values flattens a board into its 81 cell values, with
 * -1 for an empty cell. The tests check each generator level against time and difficulty limits,
 * then check how Board records clashing cells and compares boards.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sudoku.Tests
{
    public class ModelTests
    {
        // Counts solutions up to 2 by plain backtracking, apart from the generator's own search.
        static int Solutions(int[] g)
        {
            // Takes the first empty cell; when no cell is empty, the grid is one complete
            // solution.
            int i = System.Array.IndexOf(g, -1);
            if (i < 0) return 1;
            int found = 0;
            // Stopping at two is enough to tell a unique puzzle from one that is not.
            for (int d = 1; d <= 9 && found < 2; d++)
            {
                // Skips d if it already sits in the same row (j / 9), column (j % 9) or box, where
                // j / 27 picks the band of three rows and j % 9 / 3 the stack of three columns;
                // for i = 40 the box is cells 30-32, 39-41 and 48-50.
                if (Enumerable.Range(0, 81).Any(j => g[j] == d && (j / 9 == i / 9 || j % 9 == i % 9 || (j / 27 == i / 27 && j % 9 / 3 == i % 9 / 3)))) continue;
                g[i] = d;
                found += Solutions(g);
                // Restores the cell so the caller's grid is unchanged after the search.
                g[i] = -1;
            }
            return found;
        }

        static int[] Values(Board board)
        {
            return board.Cells.Select(c => c.Value).ToArray();
        }

        [Fact]
        public void GeneratorMakesUniquePuzzlesWithinEachLevel()
        {
            // Per-level ceilings on the two measured counts, indexed by level 0 to 3.
            int[] limitsHidden = { 0, 8, 25, 1000 }, limitsGuesses = { 0, 3, 9, 26 };
            int[] demand = new int[4];
            for (int level = 0; level < 4; level++)
            {
                var watch = System.Diagnostics.Stopwatch.StartNew();
                PuzzleGenerator generator = new PuzzleGenerator(level);
                // Each puzzle must be built in under a second.
                Assert.True(watch.ElapsedMilliseconds < 1000);
                int[] puzzle = Values(generator.Puzzle), answer = Values(generator.Answer);

                Assert.Equal(1, Solutions(puzzle));
                // Every given equals the answer's digit in the same cell.
                Assert.All(Enumerable.Range(0, 81), i => Assert.True(puzzle[i] == -1 || puzzle[i] == answer[i]));
                Assert.DoesNotContain(-1, answer);
                Assert.DoesNotContain(generator.Answer.Cells, c => c.Clashes());

                int hidden, guesses;
                PuzzleGenerator.Measure(generator.Puzzle, generator.Answer, out hidden, out guesses);
                Assert.InRange(hidden, 0, limitsHidden[level]);
                Assert.InRange(guesses, 0, limitsGuesses[level]);
                demand[level] = hidden + guesses;
            }
            // Only the harder types need hidden singles or guesses.
            Assert.Equal(0, demand[0]);
            Assert.True(demand[2] + demand[3] > 0);
            // Two level 0 puzzles differ, so generation does not always give the same grid.
            Assert.NotEqual(Values(new PuzzleGenerator(0).Puzzle), Values(new PuzzleGenerator(0).Puzzle));
        }

        [Fact]
        public void ClashesAreHeldInConflictsAndCompareToMatchesValues()
        {
            Board board = new Board(), other = new Board();
            board.SetValue(0, 5);
            // Same row, same column, same box as cell 0.
            foreach (int cell in new[] { 8, 72, 20 })
            {
                board.SetValue(cell, 5);
                // Conflicts holds exactly the two clashing cells, and sorting by index fixes their
                // order.
                Assert.Equal(new[] { board.Cells[0], board.Cells[cell] }, board.Conflicts.Cast<Cell>().OrderBy(c => System.Array.IndexOf(board.Cells, c)));
                board.SetValue(cell, -1);
                Assert.Empty(board.Conflicts);
                // CanTake still refuses 5, because cell 0 holds 5 in the same row, column or box.
                Assert.False(board.Cells[cell].CanTake(5));
            }
            // Cell 80 shares no row, column or box with cell 0, so nothing clashes.
            board.SetValue(80, 5);
            Assert.Empty(board.Conflicts);

            // Boards with different values compare nonzero, and matching the values gives 0.
            Assert.NotEqual(0, board.CompareTo(other));
            other.SetValue(0, 5);
            other.SetValue(80, 5);
            Assert.Equal(0, board.CompareTo(other));
        }
    }
}
