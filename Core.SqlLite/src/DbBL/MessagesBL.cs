using Core.Code;
using Core.DataObjects;
using Core.SqlLite.Code;
using Core.SqlLite.Code.Commands;
using Core.SqlLite.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Core.SqlLite.DbBL
{
    /// <summary>
    /// Static helpers over the Messages table of one account's database file.
    /// </summary>
    public class MessagesBL
    {
        public const string DEF_ID_COLUMN = "id";
        public const string DEF_CONVO_ID_COLUMN = "convo_id";
        public const string DEF_AUTHOR_COLUMN = "author";
        public const string DEF_FROM_DISPNAME_COLUMN = "from_dispname";
        public const string DEF_TIMESTAMP_COLUMN = "timestamp";
        public const string DEF_BODY_XML_COLUMN = "body_xml";

        public const string DEF_TABLE_NAME = "Messages";

        /// <summary>
        /// The conversations that have messages in the inclusive range.
        /// </summary>
        public static List<long> GetDistinctConvoIdsByFilter(SkypeAccount account, DateTime timeStart, DateTime timeEnd)
        {
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);
            command.Columns.Add("distinct " + DEF_CONVO_ID_COLUMN);
            addTimeRange(command, timeStart, timeEnd);

            DataTable convoRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);

            return (from DataRow r in convoRows.Rows select (long)r[0]).ToList();
        }

        /// <summary>
        /// The conversation's messages, oldest first, narrowed by the range when it is given.
        /// </summary>
        public static List<MessageDO> GetMessageByConvo(SkypeAccount account, ConversationDO convo, DateTime? timeStart, DateTime? timeEnd)
        {
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);
            command.Columns.Add(DEF_ID_COLUMN);
            command.Columns.Add(DEF_AUTHOR_COLUMN);
            command.Columns.Add(DEF_FROM_DISPNAME_COLUMN);
            command.Columns.Add(DEF_TIMESTAMP_COLUMN);
            command.Columns.Add(DEF_BODY_XML_COLUMN);
            command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_CONVO_ID_COLUMN, "=", convo.Id));
            addTimeRange(command, timeStart, timeEnd);

            DataTable messageRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);
            var contacts = ContactsBL.GetAllContacts(account);

            var lstMessages = new List<MessageDO>();
            foreach (DataRow row in messageRows.Rows)
            {
                var author = row[1].ToString();
                var message = new MessageDO((long)row[0], convo, author, row[2].ToString(), Convert.ToInt64(row[3]), row[4].ToString());
                message.Contact = contacts.FirstOrDefault(a => a.SkypeName == author);
                lstMessages.Add(message);
            }

            return lstMessages.OrderBy(a => a.TimeStamp).ThenBy(a => a.Id).ToList();
        }

        /// <summary>
        /// Deletes the history in the range (all of it when no range is given) of the conversations the
        /// contact takes part in, or of all conversations when contact is null: messages, calls and chats.
        /// With a contact, its history horizon moves to filterTime so the client does not fetch the history again.
        /// </summary>
        public static void DeleteSkypeHistory(SkypeAccount account, ConversationDO contact, DateTime? timeStart, DateTime? timeEnd, DateTime filterTime)
        {
            // Chats are found through the conversations' messages, so they go before the messages.
            ChatsBL.DeleteChats(account, contact, timeStart, timeEnd);

            DeleteCommand command = new DeleteCommand(DEF_TABLE_NAME);
            addTimeRange(command, timeStart, timeEnd);
            if (contact != null)
            {
                SelectCommand participantInnerCommand = new SelectCommand(ParticipantsBL.DEF_TABLE_NAME);
                participantInnerCommand.Columns.Add(ParticipantsBL.DEF_CONVO_ID_COLUMN);
                participantInnerCommand.WhereConditions.Add(new WhereCondition(WhereConditionType.And, ParticipantsBL.DEF_IDENTITY_COLUMN, "=", contact.Identity));

                command.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, DEF_CONVO_ID_COLUMN, participantInnerCommand));
            }
            DbContext.ExecuteNonSelectCommand(account.PhysicalPath, command);

            CallsBL.DeleteCalls(account, contact, timeStart, timeEnd);
            ConversationsBL.ClearConversationsMessageReferences(account.PhysicalPath, contact, timeStart, timeEnd);
            if (contact != null)
            {
                ConversationsBL.UpdateConversationsDates(account.PhysicalPath, filterTime, contact);
            }
        }

        private static void addTimeRange(BaseCommand command, DateTime? timeStart, DateTime? timeEnd)
        {
            if (timeStart.HasValue)
            {
                command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_TIMESTAMP_COLUMN, ">=",
                    SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(timeStart.Value)));
            }
            if (timeEnd.HasValue)
            {
                command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_TIMESTAMP_COLUMN, "<=",
                    SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(timeEnd.Value)));
            }
        }
    }
}
