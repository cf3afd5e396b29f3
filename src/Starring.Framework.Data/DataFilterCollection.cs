/*
 * Groups filter conditions under one logic value that says whether they combine by And or Or.
 */
using System;
using System.Collections.Generic;

namespace Starring.Framework.Data
{

    [Serializable]
    public enum DataFilterLogic
    {
        And,
        Or
    }

    [Serializable]
    public class DataFilterCollection
    {
        public DataFilterCollection()
        {
            Filters = new List<DataFilterItem>();
        }
        /// <summary>
        /// Defaults to And, the enum's first member.
        /// </summary>
        public DataFilterLogic FilterLogic { get; set; }
        public List<DataFilterItem> Filters { get; set; }

    }
}
