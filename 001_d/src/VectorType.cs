/*
 * Wraps a fixed 500-element double array. Callers reach it either directly through NullBasedArray
 * with zero-based indices or through the indexer with one-based indices, where param 1 maps to
 * element 0. Cloning, enumeration and both equality operators always cover all 500 elements, not
 * only the ones a caller has filled.
 */
namespace d
{

  public sealed partial class vector : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<System.Double>
  {
      public const System.Int32 UpperIndex = 500;
      public System.Double[] NullBasedArray;
      private void DoNothing() { }
      public vector()
      {
        NullBasedArray = new System.Double[UpperIndex];
      } // vector

      public vector Clone()
      {
        vector result = new vector();
        System.Array.Copy(NullBasedArray, result.NullBasedArray, UpperIndex);
        return result;
      } // Clone

      [System.Runtime.CompilerServices.IndexerName("index")]
      internal System.Double this[System.Int32 param]
      {
        get
        {
          // Valid param runs from 1 to 500; 0 or 501 maps outside the array and throws.
          return NullBasedArray[param - 1];
        } // get
        set
        {
          this.NullBasedArray[param - 1] = value;
        } // set
      } // this[]

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
        return ((System.Collections.IEnumerable)NullBasedArray).GetEnumerator();
      } // GetEnumerator

      public System.Collections.Generic.IEnumerator<System.Double> GetEnumerator() 
      {
        return ((System.Collections.Generic.IEnumerable<System.Double>)NullBasedArray).GetEnumerator();
      } // GetEnumerator

      public static bool operator ==(vector a, vector b) 
      {
        // Compares all 500 elements in pairs; a null operand throws, and any NaN element makes ==
        // false even for a vector compared with itself.
        for (System.Int32 i = 0; i < UpperIndex; ++ i)
          if (a.NullBasedArray[i] != b.NullBasedArray[i])
            return false;
        return true;
      } // Operator

      public static bool operator !=(vector a, vector b) 
      {
        for (System.Int32 i = 0; i < UpperIndex; ++ i)
          if (a.NullBasedArray[i] != b.NullBasedArray[i])
            return true;
        return false;
      } // Operator
  } // vector
} // d
