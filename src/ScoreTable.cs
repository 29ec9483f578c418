namespace Sudoku
{
    public class ScoreTable
    {
        private string[] names;
        private int[] times;

        public ScoreTable()
        {
            // 18 slots, matching the 18 rows the high-score screen draws.
            names = new string[18];
            times = new int[18];
        }
    }
}
