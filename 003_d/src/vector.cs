namespace d
{
    public sealed partial class vector : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<double>
    {
        public const int UpperIndex = 500;
        public double[] NullBasedArray;

        private void DoNothing()
        {
        }

        public vector()
        {
            // The backing array always holds exactly UpperIndex elements, so every vector has the
            // same fixed length.
            NullBasedArray = new double[UpperIndex];
        }

        public vector Clone()
        {
            var res = new vector();
            // A deep copy, so changing the clone leaves the source unchanged.
            System.Array.Copy(NullBasedArray, res.NullBasedArray, UpperIndex);
            return res;
        }

        /// <summary>
        /// One-based access: index 1 maps to element 0; index 0 or any index above UpperIndex
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("index")]
        internal double this[int param]
        {
            get { return NullBasedArray[param - 1]; }
            set { NullBasedArray[param - 1] = value; }
        }

        /// Returns an object that implements the System.Collections.IEnumerator interface and can be used to iterate over all the elements of the one-based collection
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Enumerates the whole backing array, including elements never written.
            return NullBasedArray.GetEnumerator();
        }

        /// Returns an object that implements the System.Collections.Generic.IEnumerator interface and can be used to iterate over all the elements of the one-based collection
        public System.Collections.Generic.IEnumerator<double> GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<double>)NullBasedArray).GetEnumerator();
        }

        public static bool operator ==(vector a, vector b)
        {
            // Compares element by element over the whole fixed length; a null operand throws
            // instead of comparing as false.
            var i = 0;
            while (i < UpperIndex)
            {
                if (a.NullBasedArray[i] != b.NullBasedArray[i])
                    return false;
                i += 1;
            }
            return true;
        }

        public static bool operator !=(vector a, vector b)
        {
            var i = 0;
            while (i < UpperIndex)
            {
                if (a.NullBasedArray[i] != b.NullBasedArray[i])
                    return true;
                i += 1;
            }
            return false;
        }
    }
}
