using System;
using System.Collections.Generic;

namespace Sorting
{
    /// <summary>
    /// Orders pairs by their number, largest first (CorrectiveRequestBuilder sorts the protocol
    /// values of a group by their key type this way).
    /// </summary>
    internal sealed class DescendingTupleComparer<T> : IComparer<Tuple<T, int>>
    {
        private static readonly DescendingTupleComparer<T> instance = new DescendingTupleComparer<T>();

        public static DescendingTupleComparer<T> GetInstance()
        {
            return instance;
        }

        public int Compare(Tuple<T, int> x, Tuple<T, int> y)
        {
            return y.Item2.CompareTo(x.Item2);
        }
    }
}
