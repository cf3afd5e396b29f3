using System;

namespace Starring.Framework.Data
{
    [Serializable]
    public class PagingEntity
    {
        public PagingEntity()
        {
            // Defaults to page 1 of 20 rows; RowCount and PageCount stay 0, and nothing here
            // derives PageCount from them.
            PageIndex = 1;
            PageSize = 20;
        }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 每页显示
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 总记录
        /// </summary>
        public int RowCount { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }
    }
}
