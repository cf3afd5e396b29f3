/*
 * Holds one query request: filter conditions, sort orders and paging numbers, in a single
 * serializable object.
 */
using System;
using System.Collections.Generic;

namespace Starring.Framework.Data
{
    [Serializable]
    public class DataFilter
    {
        public DataFilter()
        {
            // Both collections start empty rather than null.
            Orders = new List<DataOrder>();
            Filters = new DataFilterCollection();
        }
        public DataFilterCollection Filters { get; set; }
        public List<DataOrder> Orders { get; set; }
        public int PageIndex { get; set; }
        public int RowCount { get; set; }
        public int PageSize { get; set; }
    }
}
