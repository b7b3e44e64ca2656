using System;
using System.IO;
using System.Xml.Linq;
using Core.Code;
using Core.DataObjects;

namespace DeleteSkypeHistory.Code
{
    /// <summary>
    /// Works on the config.xml beside the account's main.db: &lt;config timestamp="Unix seconds"&gt; with a
    /// RecentSyncState element whose text is "start;end" in Unix seconds.
    /// </summary>
    public static class SkypeConfigHelper
    {
        private const string DEF_CONFIG_FILE_NAME = "config.xml";
        private const string DEF_RECENT_SYNC_STATE_ELEMENT = "RecentSyncState";
        private const string DEF_TIMESTAMP_ATTRIBUTE = "timestamp";
        private const char DEF_STATE_SEPARATOR = ';';

        /// <summary>
        /// The sync state text; empty when the file or the element is missing.
        /// </summary>
        public static string GetRecentSyncStateValue(SkypeAccount account)
        {
            var path = getConfigPath(account);
            if (!File.Exists(path))
                return string.Empty;

            var element = XDocument.Load(path).Root.Element(DEF_RECENT_SYNC_STATE_ELEMENT);
            return element == null ? string.Empty : element.Value;
        }

        /// <summary>
        /// The state with its end set to the given time; an empty state starts at 0.
        /// </summary>
        public static string SetEndDateToRecentSyncState(string state, DateTime endDate)
        {
            var start = string.IsNullOrEmpty(state) ? "0" : state.Split(DEF_STATE_SEPARATOR)[0];
            return start + DEF_STATE_SEPARATOR + SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(endDate);
        }

        public static void SetRecentSyncStateValue(SkypeAccount account, string state)
        {
            var document = loadConfig(account);
            document.Root.SetElementValue(DEF_RECENT_SYNC_STATE_ELEMENT, state);
            document.Save(getConfigPath(account));
        }

        public static void SetConfigTimestampValue(SkypeAccount account, DateTime timestamp)
        {
            var document = loadConfig(account);
            document.Root.SetAttributeValue(DEF_TIMESTAMP_ATTRIBUTE, SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(timestamp));
            document.Save(getConfigPath(account));
        }

        private static XDocument loadConfig(SkypeAccount account)
        {
            var path = getConfigPath(account);
            return File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("config"));
        }

        private static string getConfigPath(SkypeAccount account)
        {
            return Path.Combine(Path.GetDirectoryName(account.PhysicalPath), DEF_CONFIG_FILE_NAME);
        }
    }
}
