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

        /// <summary>
        /// Seconds as "hh:mm:ss", as wide as the clock's "00:00:00".
        /// </summary>
        public static string Format(int seconds)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }
    }
}
