namespace Sudoku
{
    /// <summary>
    /// Formats times for display, as in the finish screen.
    /// </summary>
    public class TimeFormatter
    {
        public TimeFormatter()
        {
        }
    }
}
