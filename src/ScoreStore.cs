using System;
using System.IO;
using System.Reflection;

namespace Sudoku
{
    public partial class ScoreStore
    {
            //deals with saving and loading the scores stuff
            private const string AppDataFolderName = "data";
            private const string FileName = "scores.dat";
            private enum ScoreKind : int { ByTime }
            private ScoreTable[] sudokuScores = null; //this contains all the scores
            private byte scoreType;
            /// <summary>
            /// Same data folder rule as the saved game: the directory of the executable.
            /// </summary>
            private static string AppDataFolderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase.Replace("file:///", String.Empty));

            public ScoreStore()
            {
                // Only one score table is kept.
                this.sudokuScores = new ScoreTable[1];
                this.sudokuScores[0] = new ScoreTable();
                
                // Scores are loaded from file when it exists, otherwise defaults are made.
                if (this.FileExists())
                {
                    this.Load();
                }
                else
                {
                    this.CreateDefault();
                }
            }
    }
}
