/*
 * Holds five Picture references behind a 1-based indexer, so index 1 reaches slot 0 and index 5
 * reaches slot 4. Cloning and enumeration work on the backing array, and equality compares slot
 * identity rather than picture content.
 */
using GraphABC;
using System;
using System.Collections;
using System.Collections.Generic;
namespace International_Map_of_Horki_town
{
    public sealed partial class NullBasedPictureArray : IEnumerable, IEnumerable<Picture>
    {
        public Picture[] NullBasedArray;

        public NullBasedPictureArray()
        {
            // Every slot starts as null until it is assigned through the indexer or the public
            // array.
            NullBasedArray = new Picture[5];
        }

        public NullBasedPictureArray Clone()
        {
            NullBasedPictureArray copy = new NullBasedPictureArray();
            // Copies the slot references into a new array, so reassigning a slot in the copy
            // leaves the original's slots unchanged.
            Array.Copy(NullBasedArray, copy.NullBasedArray, 5);
            return copy;
        }

        [System.Runtime.CompilerServices.IndexerName("index")]
        internal Picture this[int param]
        {
            // Index 0 or 6 throws IndexOutOfRangeException.
            get => NullBasedArray[param - 1];
            set => NullBasedArray[param - 1] = value;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)NullBasedArray).GetEnumerator();
        }

        public IEnumerator<Picture> GetEnumerator()
        {
            return ((IEnumerable<Picture>)NullBasedArray).GetEnumerator();
        }

        public static bool operator ==(NullBasedPictureArray a, NullBasedPictureArray b)
        {
            if (a is null || b is null) return ReferenceEquals(a, b);
            for (int i = 0; i < 5; i++)
            {
                // Slots match only if both hold the same instance or both are null.
                if (!ReferenceEquals(a.NullBasedArray[i], b.NullBasedArray[i]))
                    return false;
            }
            return true;
        }

        public static bool operator !=(NullBasedPictureArray a, NullBasedPictureArray b)
        {
            // Negation of ==, using the same slot-identity test.
            if (a is null || b is null) return !ReferenceEquals(a, b);
            for (int i = 0; i < 5; i++)
            {
                if (!ReferenceEquals(a.NullBasedArray[i], b.NullBasedArray[i]))
                    return true;
            }
            return false;
        }
    }
}
