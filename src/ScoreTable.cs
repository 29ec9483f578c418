/*
 * Holds 18 score slots, ordered by ascending time. Add puts a new time into its sorted place and
 * drops whatever is in the last slot. getName and getTime turn empty slots into empty strings for
 * drawing and writing. Write and Read pass all 18 name and time pairs in slot order.
 */
using System;
using System.IO;

namespace Sudoku
{
    public class ScoreTable
    {
        private string[] names;
        private int[] times;

        public ScoreTable()
        {
            names = new string[LayoutConstants.ScoreSlots];
            times = new int[LayoutConstants.ScoreSlots];
        }

        /// <summary>
        /// An empty slot has no name, and draws empty.
        /// </summary>
        public string getName(int slot)
        {
            // A null name becomes an empty string, which BinaryWriter can write.
            return names[slot] ?? string.Empty;
        }

        public string getTime(int slot)
        {
            return string.IsNullOrEmpty(names[slot]) ? string.Empty : TimeFormatter.Format(times[slot]);
        }

        /// <summary>
        /// Puts the time in its place by time, after equal ones; a time slower than all 18 enters
        /// nothing.
        /// </summary>
        public void Add(string name, int time)
        {
            int slot = 0;
            // The scan stops at the first empty slot or slower time. With times 30 and 50 filled,
            // adding 50 moves past both and lands in slot 2.
            while (slot < names.Length && !string.IsNullOrEmpty(names[slot]) && times[slot] <= time)
            {
                slot++;
            }
            if (slot == names.Length)
            {
                return;
            }
            // Array.Copy copies overlapping ranges correctly, shifting the later slots down by
            // one; the 18th entry falls off.
            Array.Copy(names, slot, names, slot + 1, names.Length - slot - 1);
            Array.Copy(times, slot, times, slot + 1, times.Length - slot - 1);
            names[slot] = name;
            times[slot] = time;
        }

        public void Write(BinaryWriter writer)
        {
            for (int slot = 0; slot < names.Length; slot++)
            {
                writer.Write(getName(slot));
                writer.Write(times[slot]);
            }
        }

        public void Read(BinaryReader reader)
        {
            for (int slot = 0; slot < names.Length; slot++)
            {
                names[slot] = reader.ReadString();
                // Empty names come back as empty strings, which getTime also treats as empty
                // slots.
                times[slot] = reader.ReadInt32();
            }
        }
    }
}
