/*
 * Names one sort key and its direction.
 */
using System;

namespace Starring.Framework.Data
{
    [Serializable]
    public enum DataOrderDir
    {
        Asc,
        Desc
    }
    [Serializable]
    public class DataOrder
    {
        public DataOrder()
        {
            // Sets Asc explicitly, although it is also the enum's zero value.
            Dir = DataOrderDir.Asc;
        }
        public DataOrderDir Dir { get; set; }
        public string OrderKey { get; set; }
    }
}
