/*
 * Compares objects by the value of one named public property, read through reflection, or by
 * reference when no property name is given, so loosely typed items can be deduplicated by a single
 * field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Caltanex.Linq
{
    public class DistinctComparer : IEqualityComparer<object>
    {
        private string _FieldName = null;

        public DistinctComparer(string FieldName)
        {
            _FieldName = FieldName;
        }

        public bool Equals(object x, object y)
        {
            if (_FieldName == null) return x == y;

            object tmpconduct1 = x.GetType().GetProperty(_FieldName).GetValue(x, null);
            object tmpconduct2 = y.GetType().GetProperty(_FieldName).GetValue(y, null);
            return object.Equals(tmpconduct1, tmpconduct2);
        }

        public int GetHashCode(object obj)
        {
            if (obj == null) return 0;
            if (_FieldName == null) return obj.GetHashCode();
            PropertyInfo property = obj.GetType().GetProperty(_FieldName);
            if (property == null) return obj.GetHashCode();
            object value = property.GetValue(obj, null);
            // A null property value hashes to 0, matching Equals, where object.Equals treats two
            // null values as equal.
            return value == null ? 0 : value.GetHashCode();
        }
    }
}
