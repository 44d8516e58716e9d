using System;

namespace SuperGoal
{
    /// <summary>
    /// Per the summaries, CreatedTime is the sort key and DateTime the shown date, so the two may
    /// differ.
    /// </summary>
    public class AHistoryItemContent
    {
        /// <summary>
        /// 创建时间,提供给摘要排序
        /// </summary>
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// 显示的日期
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 摘要-标头
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 描述内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 是否显示时间标题
        /// </summary>
        public bool ShowTimeTitle { get; set; }


    }
}
