using System;
using System.Globalization;

namespace id.go.torlator.sidik.Helper.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Formats as a date string such as 2024-03-05 for MySQL date columns; the time part is
        /// dropped.
        /// </summary>
        public static string ToMySqlDate(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 24-hour format, so 2:07:09 PM becomes 14:07:09, with colons whatever the culture; the
        /// value is written as given, with no time-zone conversion.
        /// </summary>
        public static string ToMySqlDateTime(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
