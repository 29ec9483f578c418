/*
 * Keeps the chosen puzzle type and the single score table in data/scores.dat beside the
 * executable. The constructor starts with one empty table, then loads the file if it exists or
 * sets the default type. Every change through SetPuzzleType or AddScore saves the file at once.
 * The file holds one byte for the type followed by the table's 18 name and time pairs.
 */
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
            /// <summary>
            /// ByTime is 0, the index of the only table.
            /// </summary>
            private enum ScoreKind : int { ByTime }
            private ScoreTable[] sudokuScores = null; //this contains all the scores
            private byte puzzleType;
            private static string AppDataFolderPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

            public ScoreStore()
            {
                this.sudokuScores = new ScoreTable[1];
                this.sudokuScores[0] = new ScoreTable();
                
                if (this.FileExists())
                {
                    // Load reads into the empty table made above, replacing its slots in place.
                    this.Load();
                }
                else
                {
                    // CreateDefault writes nothing; the file first appears on the first Save.
                    this.CreateDefault();
                }
            }

            private static string FilePath
            {
                get { return Path.Combine(Path.Combine(AppDataFolderPath, AppDataFolderName), FileName); }
            }

            public ScoreTable[] Scores
            {
                get { return this.sudokuScores; }
            }

            public bool FileExists()
            {
                return File.Exists(FilePath);
            }

            public void Load()
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(FilePath)))
                {
                    this.puzzleType = reader.ReadByte();
                    this.sudokuScores[(int)ScoreKind.ByTime].Read(reader);
                }
            }

            /// <summary>
            /// No scores yet, and the Easy type.
            /// </summary>
            public void CreateDefault()
            {
                this.puzzleType = (byte)PuzzleGenerator.Difficulty.Easy;
            }

            public void Save()
            {
                // Makes the data folder if it is missing before the file is created.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                using (BinaryWriter writer = new BinaryWriter(File.Create(FilePath)))
                {
                    // The type byte comes first, matching the order Load reads it.
                    writer.Write(this.puzzleType);
                    this.sudokuScores[(int)ScoreKind.ByTime].Write(writer);
                }
            }

            public byte GetPuzzleType()
            {
                return this.puzzleType;
            }

            public void SetPuzzleType(byte type)
            {
                this.puzzleType = type;
                this.Save();
            }

            public void AddScore(string name, int time)
            {
                this.sudokuScores[(int)ScoreKind.ByTime].Add(name, time);
                this.Save();
            }
    }
}
