using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Caltanex.Text {
    /// <summary>
    /// Provides a method for comparing two strings in human-friendly ordering.
    /// </summary>
    public class NaturalComparer : Comparer<string>, IDisposable {
        /// <summary>
        /// A dictionary to theoretically speed up sorting.
        /// </summary>
        private Dictionary<string, string[]> table;

        /// <summary>
        /// Initializes a new instance of the NaturalComparer class.
        /// </summary>
        public NaturalComparer() {
            // Caches each string's split parts so that repeated comparisons during a sort do not
            // split the same string again. The cache grows with every distinct string compared and
            // is emptied only by Dispose.
            table = new Dictionary<string, string[]>();
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose() {
            table.Clear();
            table = null;
        }

        /// <summary>
        /// Compares a string against another string in natural order.
        /// </summary>
        public override int Compare(string x, string y) {
            if (x == y) {
                return 0;
            }

            if (y == null) {
                return 1;
            }

            if (x == null) {
                return (-1);
            }

            else {

                string[] x1, y1;

                if (!table.TryGetValue(x, out x1)) {
                    // The capturing group keeps the digit runs in the result, and spaces are
                    // removed first: "file 10" becomes ["file", "10", ""].
                    x1 = Regex.Split(x.Replace(" ", ""), "([0-9]+)");
                    table.Add(x, x1);
                }

                if (!table.TryGetValue(y, out y1)) {
                    y1 = Regex.Split(y.Replace(" ", ""), "([0-9]+)");
                    table.Add(y, y1);
                }

                for (int i = 0; i < x1.Length && i < y1.Length; i++) {
                    if (x1[i] != y1[i]) {
                        return PartCompare(x1[i], y1[i]);
                    }
                }

                // All parts alike so far: the shorter string is a prefix and comes first.
                if (y1.Length > x1.Length) {
                    return -1;
                }
                else if (x1.Length > y1.Length) {
                    return 1;
                }
                else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Parts are compared by numeric value only when both parse as int, so "9" comes before
        /// "10". Otherwise, including digit runs too large for int, they are compared as strings.
        /// </summary>
        private static int PartCompare(string left, string right) {
            int x, y;
            if (!int.TryParse(left, out x))
                return left.CompareTo(right);

            return int.TryParse(right, out y) ? x.CompareTo(y) : left.CompareTo(right);
        }
    }
}
