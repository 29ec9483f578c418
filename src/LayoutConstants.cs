/*
 * Pixel and count constants shared by the screens and the score table. The status bar runs from y
 * 247 to 267. SoftKeyWidth 72 and Margin 10 place the left key at x 10 to 82 and the right key at
 * 240 - 72 - 10 = 158 to 230.
 */
namespace Sudoku
{
    public class LayoutConstants
    {
        /// <summary>
        /// Pixel layout values; the screens' status bars use StatusTop, StatusHeight, SoftKeyWidth and
        /// Margin.
        /// </summary>
        public const int BoardOffset = 45;
        public const byte PaddingSmall = 8;
        public const int InfoPanelHeight = 150;
        public const int TitleHeight = 30;
        public const int Margin = 10;
        public const int StatusTop = 247;
        public const int SoftKeyWidth = 72;
        public const int StatusHeight = 20;
        public const int InnerMargin = 10;
        public const int TextPadding = 10;
        public const int CellHeight = 26;
        public const int NumberPanelTop = 43;

        public const int RowHeight = 20;
        public const int ButtonLeft = 212;
        public const int ButtonRight = 230;
        public const int ButtonWidth = 55;

        public const int SmallGap = 8;
        public const int ListGap = 14;

        public const int ScrollLimit = 190;
        public const int LineHeight = 22;

        public const int FirstIndex = 1;
        public const int SecondIndex = 2;
        public const int ThirdIndex = 3;
        public const int FourthIndex = 4;

        public const int ZeroValue = 0;
        public const int OneValue = 1;

        public const int ZeroIndex = 0;
        public const int OneIndex = 1;
        public const int TwoIndex = 2;
        public const int ThreeIndex = 3;


        /// <summary>
        /// The slots of ScoreTable, one row each on the score screen.
        /// </summary>
        public const byte ScoreSlots = 18;
        public const byte ByteOne = 1;

        public const byte MinLevel = 1;
        public const byte MaxLevel = 2;
        
        /// <summary>
        /// The starting value GameStore gives mistakes.
        /// </summary>
        public const int DefaultMistakes = 5;
        public const int MaxStartingHints = 5;
        
    }

    public class Placeholder
    {
        public Placeholder()
        {
        }
    }
}
