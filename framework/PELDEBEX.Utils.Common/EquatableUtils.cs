using System.Collections.Generic;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Value comparison of lists and null-safe hashing for Equals and GetHashCode overrides.
    /// </summary>
    public static class EquatableUtils
    {
        /// <summary>
        /// True when both lists are null, or both hold the same count of elements that are equal
        /// in order.
        /// </summary>
        public static bool IsListEqual<T>(IList<T> list1, IList<T> list2)
        {
            if (ReferenceEquals(list1, list2))
            {
                return true;
            }
            if (list1 == null || list2 == null || list1.Count != list2.Count)
            {
                return false;
            }
            for (int i = 0; i < list1.Count; i++)
            {
                if (!Equals(list1[i], list2[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Combines the element hashes in order, so lists that IsListEqual finds equal hash alike.
        /// </summary>
        public static int GetListHashCode<T>(IList<T> list)
        {
            if (list == null)
            {
                return 0;
            }
            unchecked
            {
                int hashCode = list.Count;
                foreach (T item in list)
                {
                    hashCode = (hashCode * 397) ^ GetObjectHashCode(item);
                }
                return hashCode;
            }
        }

        public static int GetObjectHashCode(object obj)
        {
            return obj != null ? obj.GetHashCode() : 0;
        }
    }
}
