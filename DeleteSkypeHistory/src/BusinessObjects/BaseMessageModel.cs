using System.Collections.Generic;
using System.Linq;
using Core.DataObjects;

namespace DeleteSkypeHistory.BusinessObjects
{
    /// <summary>
    /// One row of the message preview grid; MessageObject is null for a date row.
    /// </summary>
    public class BaseMessageModel
    {
        public string Author { get; set; }
        public string Message { get; set; }
        public string Time { get; set; }
        public MessageDO MessageObject { get; set; }
    }

    public static class BaseModelBuilder
    {
        /// <summary>
        /// The messages in time order, with a date row before each new day.
        /// </summary>
        public static List<BaseMessageModel> BuildModel(List<MessageDO> messages)
        {
            var result = new List<BaseMessageModel>();
            foreach (var day in messages.OrderBy(a => a.TimeStamp).GroupBy(a => a.LocalDate.Date))
            {
                result.Add(new BaseMessageModel { Message = day.Key.ToLongDateString() });
                result.AddRange(day.Select(a => new BaseMessageModel { Author = a.AuthorDisplay, Message = a.Message, Time = a.LocalDate.ToShortTimeString(), MessageObject = a }));
            }
            return result;
        }
    }
}
