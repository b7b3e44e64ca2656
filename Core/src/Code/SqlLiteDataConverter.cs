using System;

namespace Core.Code
{
    /// <summary>
    /// Converts between local dates and the timestamps Skype stores: Unix seconds in UTC.
    /// </summary>
    public static class SqlLiteDataConverter
    {
        private static readonly DateTime DEF_UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long ConvertLocalDateToGlobalTimestamp(DateTime localDate)
        {
            // The open ends of a range stay open, whatever the time zone.
            if (localDate == DateTime.MinValue)
                return long.MinValue;
            if (localDate == DateTime.MaxValue)
                return long.MaxValue;

            return (long)(localDate.ToUniversalTime() - DEF_UNIX_EPOCH).TotalSeconds;
        }

        public static DateTime ConvertGlobalTimestampToLocalDate(long timestamp)
        {
            return DEF_UNIX_EPOCH.AddSeconds(timestamp).ToLocalTime();
        }
    }
}
