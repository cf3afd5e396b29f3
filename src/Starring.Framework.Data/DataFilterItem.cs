/*
 * Describes one filter condition: a key, a comparison operator and an untyped value to compare
 * against.
 */
using System;

namespace Starring.Framework.Data
{
    [Serializable]
    public enum DataFilterOperator
    {
        IsEqualTo,
        IsNotEqualTo,
        StartsWith,
        Contains,
        EndsWith,
        IsGreatThanOrEqualTo,
        IsGreatThan,
        IsLessThanOrEqualTo,
        IsLessThan
    }
    [Serializable]
    public class DataFilterItem
    {
        public string Key { get; set; }
        /// <summary>
        /// Defaults to IsEqualTo, the first member.
        /// </summary>
        public DataFilterOperator Operator { get; set; }
        public Object Value { get; set; }
    }
}
