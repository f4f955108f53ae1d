/*
 * Compares attendance rows by group_id alone, and the hash is that same id, so hashing agrees with
 * equality.
 */
using System.Collections.Generic;

namespace Shromazdeni.Control
{
    internal class PrezenckaModelDatatableComparer : IEqualityComparer<PrezenckaModelDatatable>
    {
        public bool Equals(PrezenckaModelDatatable x, PrezenckaModelDatatable y)
        {
            if (object.ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            // Absent rows all report group 0, so they compare equal.
            return x.group_id == y.group_id;
        }

        public int GetHashCode(PrezenckaModelDatatable row)
        {
            if (row == null) return 0;
            return row.group_id;
        }
    }

}
