using UnityEngine;
using System.Collections;
using PowerCollections;
using System.Collections.Generic;

#region class sortduplicateComparer
// to Add Sorted list to handle multiple values  which
//    is required 
public class SortedDuplicateComparer<T> : IComparer<T> where T:System.IComparable
{
    /// <summary>
    /// Never returns 0, so equal items both stay in a sorted collection as separate entries; any
    /// positive CompareTo result counts as greater.
    /// </summary>
    int IComparer<T>.Compare(T x, T y)
    {
        if (x.CompareTo(y) > 0)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }
}
#endregion
