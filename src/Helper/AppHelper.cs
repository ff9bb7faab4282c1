using System;

namespace id.go.torlator.sidik.Helper
{
    internal class AppHelper
    {
        /// <summary>
        /// The time between start and end as hours:minutes:seconds, e.g. "26:05:09".
        /// </summary>
        public string TimeDuration(DateTime start, DateTime end)
        {
            var span = end - start;
            return $"{(int)span.TotalHours:00}:{span.Minutes:00}:{span.Seconds:00}";
        }
    }
}
