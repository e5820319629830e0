/*
 * Hands out strictly increasing long IDs from the clock, serialised by a lock.
 */
using System;

namespace Com.Velvirio.Common
{
    /// <summary>
    /// 全局唯一ID生成
    /// </summary>
    public class GlobalId
    {
        private static readonly object locker = new object();
        private static long lastId;

        /// <summary>
        /// 以当前时间刻度生成长整型ID，每次调用都比上一次大
        /// </summary>
        public static long GenerateLongId()
        {
            lock (locker)
            {
                // If the clock repeats a tick or steps back, the last ID plus one keeps IDs
                // rising.
                lastId = Math.Max(lastId + 1, DateTime.Now.Ticks);
                return lastId;
            }
        }
    }
}
