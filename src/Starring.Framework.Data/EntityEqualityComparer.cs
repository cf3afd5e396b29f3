/*
 * Compares entities with a supplied function or, by default, by their ToString text, for use
 * wherever an IEqualityComparer is taken.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;


namespace Starring.Framework.Data
{
    public class EntityEqualityComparer<T> : IEqualityComparer<T> where T : class
    {
        private Func<T, T, bool> equalsFun;
        private bool customEquals;
        public EntityEqualityComparer(Func<T, T, bool> fun)
        {
            equalsFun = fun;
            customEquals = true;
        }
        public EntityEqualityComparer()
        {
            equalsFun = (a, b) => a.ToString() == b.ToString();
        }
        public bool Equals(T x, T y)
        {
            return equalsFun.Invoke(x, y);
        }

        public int GetHashCode(T obj)
        {
            // With a custom function every object hashes to 0, so hash-based lookups fall back to
            // Equals for each pair.
            return customEquals ? 0 : obj.ToString().ToLower().GetHashCode();
        }
        public static explicit operator EntityEqualityComparer<T>(Func<T, T, bool> data)
        {
            return new EntityEqualityComparer<T>(data);
        }
    }
}
