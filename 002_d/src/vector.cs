/*
 * Fixed-size store of 500 doubles with a 1-based indexer, copying, enumeration over all 500 slots
 * and element-wise equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace d
{
  public sealed partial class vector : IEnumerable, IEnumerable<double>
  {
    public const int UpperIndex = 500;
    public double[] NullBasedArray;

    private void Placeholder()
    {
    }

    /// <summary>
    /// Every new instance starts with 500 zeros.
    /// </summary>
    public vector() => this.NullBasedArray = new double[UpperIndex];

    public vector Clone()
    {
      vector result = new vector();
      // Copies all 500 entries into a fresh instance, so later changes to the copy do not reach
      // the original.
      Array.Copy(this.NullBasedArray, result.NullBasedArray, UpperIndex);
      return result;
    }

    [IndexerName("index")]
    internal double this[int param]
    {
      // Converts a 1-based index to 0-based: index 1 reads slot 0, and index 0 or 501 throws
      // IndexOutOfRangeException.
      get => this.NullBasedArray[param - 1];
      set => this.NullBasedArray[param - 1] = value;
    }

    public IEnumerator GetEnumerator() => this.NullBasedArray.GetEnumerator();

    IEnumerator<double> IEnumerable<double>.GetEnumerator()
    {
      return ((IEnumerable<double>) this.NullBasedArray).GetEnumerator();
    }

    public static bool operator ==(vector a, vector b)
    {
      // Compares all 500 slots, including unwritten ones, so two vectors are equal only when every
      // entry matches.
      for (int i = 0; i < UpperIndex; ++i)
      {
        if (a.NullBasedArray[i] != b.NullBasedArray[i])
          return false;
      }
      return true;
    }

    public static bool operator !=(vector a, vector b)
    {
      for (int i = 0; i < UpperIndex; ++i)
      {
        if (a.NullBasedArray[i] != b.NullBasedArray[i])
          return true;
      }
      return false;
    }
  }
}
