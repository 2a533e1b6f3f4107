// Stand-in for the script runtime that Unity ships beside its engine (Boo.Lang and UnityScript.Lang),
// which compiled scripts call. Boo.Lang is not served on NuGet.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// The script's + on values that are not both numbers: joins their text.
        /// </summary>
        public static string op_Addition(object lhs, object rhs)
        {
            return string.Concat(lhs, rhs);
        }

        /// <summary>
        /// Reads a boxed number of any numeric type as a float.
        /// </summary>
        public static float UnboxSingle(object value)
        {
            return Convert.ToSingle(value);
        }
    }
}

namespace UnityScript.Lang
{
    /// <summary>
    /// The script language's array of objects.
    /// </summary>
    public class Array
    {
        private readonly List<object> items = new List<object>();

        public Array()
        {
        }

        public Array(IEnumerable values)
        {
            foreach (object value in values)
            {
                items.Add(value);
            }
        }

        public object this[int index]
        {
            get { return items[index]; }
        }
    }
}
