/*
 * Wraps a fixed 14-element int array behind a 1-based indexer, so index 1 reaches slot 0 and index
 * 14 reaches slot 13. Cloning, enumeration and the equality operators work on the backing array
 * directly with 0-based positions, always over 14 slots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GraphABC;
namespace International_Map_of_Horki_town
{
    public sealed partial class NullBasedIntArray : IEnumerable, IEnumerable<int>
    {
        /// <summary>
        /// Public, so it can be replaced; Clone and the operators read 14 elements from it.
        /// </summary>
        public int[] NullBasedArray;

        public NullBasedIntArray()
        {
            NullBasedArray = new int[14];
        }

        public NullBasedIntArray Clone()
        {
            NullBasedIntArray copy = new NullBasedIntArray();
            // Copies the values into the new instance's own array, so later writes to either
            // object don't affect the other.
            Array.Copy(NullBasedArray, copy.NullBasedArray, 14);
            return copy;
        }

        [System.Runtime.CompilerServices.IndexerName("index")]
        internal int this[int param]
        {
            // For example, this[1] reads slot 0; index 0 or 15 throws IndexOutOfRangeException.
            get => NullBasedArray[param - 1];
            set => NullBasedArray[param - 1] = value;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)NullBasedArray).GetEnumerator();
        }

        public IEnumerator<int> GetEnumerator()
        {
            return ((IEnumerable<int>)NullBasedArray).GetEnumerator();
        }

        public static bool operator ==(NullBasedIntArray a, NullBasedIntArray b)
        {
            // Two nulls are equal and one null is unequal; otherwise all 14 values must match.
            if (a is null || b is null) return ReferenceEquals(a, b);
            for (int i = 0; i < 14; i++)
            {
                if (a.NullBasedArray[i] != b.NullBasedArray[i])
                    return false;
            }
            return true;
        }

        public static bool operator !=(NullBasedIntArray a, NullBasedIntArray b)
        {
            // Negation of ==, returning at the first differing slot.
            if (a is null || b is null) return !ReferenceEquals(a, b);
            for (int i = 0; i < 14; i++)
            {
                if (a.NullBasedArray[i] != b.NullBasedArray[i])
                    return true;
            }
            return false;
        }
    }
}
