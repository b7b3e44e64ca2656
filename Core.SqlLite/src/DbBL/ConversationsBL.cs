/*
 * Queries and updates the Conversations table of an account's database, turning rows into
 * ConversationDO objects that carry the account's login name. The read methods select the same
 * four columns (id, identity, displayname and type) and map them the same way. Both update methods
 * first ask DbContext for the table's columns and set only the ones that exist.
 * GetContactsGroupConversations combines participant rows from ParticipantsBL, conversations
 * loaded through GetConversationsByIds and convo ids from MessagesBL. It pairs each type 1
 * conversation with the type 2 conversations its identity takes part in.
 */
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
    public class ConversationsBL
    {
        public const string DEF_ID_COLUMN = "id";
        public const string DEF_IDENTITY_COLUMN = "identity";
        public const string DEF_TYPE_COLUMN = "type";
        public const string DEF_DISPLAY_NAME_COLUMN = "displayname";
        public const string DEF_LAST_ACTIVITY_TIMESTAMP_COLUMN = "last_activity_timestamp";
        public const string DEF_HISTORY_HORIZON_COLUMN = "history_horizon";
        public const string DEF_INBOX_TIMESTAMP_COLUMN = "inbox_timestamp";
        public const string DEF_INBOX_MESSAGE_ID_COLUMN = "inbox_message_id";
        public const string DEF_LAST_MESSAGE_ID_COLUMN = "last_message_id";
        public const string DEF_CREATION_TIMESTAMP_COLUMN = "creation_timestamp";
        public const string DEF_EXTPROP_FORM_VISIBLE_COLUMN = "extprop_form_visible";

        public const string DEF_TABLE_NAME = "Conversations";


        /// <summary>
        /// Returns type 1 conversations whose identity is the skypename of a Contacts row with
        /// is_permanent equal to 1. The IN subquery makes the database do this filtering.
        /// </summary>
        public static List<ConversationDO> GetOneToOneConversations(SkypeAccount account)
        {
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);

            command.Columns.Add(DEF_ID_COLUMN);
            command.Columns.Add(DEF_IDENTITY_COLUMN);
            command.Columns.Add(DEF_DISPLAY_NAME_COLUMN);
            command.Columns.Add(DEF_TYPE_COLUMN);



            command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_TYPE_COLUMN, "=", 1));

            SelectCommand innerCommand = new SelectCommand(ContactsBL.DEF_TABLE_NAME);
            innerCommand.Columns.Add(ContactsBL.DEF_SKYPE_NAME_COLUMN);



            innerCommand.WhereConditions.Add(new WhereCondition(WhereConditionType.And, ContactsBL.DEF_IS_PERMANENT_COLUMN,
                "=", 1));

            command.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, DEF_IDENTITY_COLUMN, innerCommand));

            DataTable convoRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);
            List<ConversationDO> lstConvos = new List<ConversationDO>();

            foreach (DataRow convoRow in convoRows.Rows)
            {

                // Indexes 0 to 3 follow the column order above. Type goes through Convert.ToByte
                // rather than a cast because the boxed value read from the row need not already be
                // a byte.
                lstConvos.Add(new ConversationDO((long)convoRow[0],
                 account.LoginName, convoRow[1].ToString(), convoRow[2].ToString(), System.Convert.ToByte(convoRow[3])));
            }

            return lstConvos;
        }

        /// <summary>
        /// Ids are passed as strings and matched with an IN condition on id. An id with no matching
        /// row is simply absent from the result, and the result keeps whatever order the query
        /// returns.
        /// </summary>
        public static List<ConversationDO> GetConversationsByIds(SkypeAccount account, List<string> ids)
        {
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);

            command.Columns.Add(DEF_ID_COLUMN);
            command.Columns.Add(DEF_IDENTITY_COLUMN);
            command.Columns.Add(DEF_DISPLAY_NAME_COLUMN);
            command.Columns.Add(DEF_TYPE_COLUMN);


            command.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, DEF_ID_COLUMN, ids));

            DataTable convoRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);
            List<ConversationDO> lstConvos = new List<ConversationDO>();

            foreach (DataRow convoRow in convoRows.Rows)
            {

                lstConvos.Add(new ConversationDO((long)convoRow[0],
                 account.LoginName, convoRow[1].ToString(), convoRow[2].ToString(),
                 System.Convert.ToByte(convoRow[3])));
            }

            return lstConvos;

        }




        /// <summary>
        /// Converts newDate to the stored timestamp form once. It then writes that value, as a
        /// string, into last_activity_timestamp and history_horizon of the row whose id equals
        /// convo.Id.
        /// </summary>
        public static void UpdateConversationsDates(string dbPath, DateTime newDate, ConversationDO convo)
        {

            UpdateCommand command = new UpdateCommand(DEF_TABLE_NAME);

            long time = Core.Code.SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(newDate);

            // Column names are checked case-insensitively, so the update names only columns this
            // database's schema actually has and skips any that are missing.
            var tableColumns = DbContext.GetTableColumns(dbPath, DEF_TABLE_NAME);
            if (tableColumns.Contains(DEF_LAST_ACTIVITY_TIMESTAMP_COLUMN,
                StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_LAST_ACTIVITY_TIMESTAMP_COLUMN, time.ToString()));
            }

            if (tableColumns.Contains(DEF_HISTORY_HORIZON_COLUMN,
                StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_HISTORY_HORIZON_COLUMN, time.ToString()));
            }
            command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_ID_COLUMN, "=", convo.Id));

            DbContext.ExecuteNonSelectCommand(dbPath, command);
        }


        /// <summary>
        /// Zeroes the activity, inbox and creation timestamps, the inbox and last message ids, and
        /// extprop_form_visible, each only if its column exists in the table.
        /// </summary>
        public static void ClearConversationsMessageReferences(string dbPath, ConversationDO convo, DateTime? timeStart, DateTime? timeEnd)
        {
            UpdateCommand command = new UpdateCommand(DEF_TABLE_NAME);


            var tableColumns = DbContext.GetTableColumns(dbPath, DEF_TABLE_NAME);
            if (tableColumns.Contains(DEF_LAST_ACTIVITY_TIMESTAMP_COLUMN,
                StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_LAST_ACTIVITY_TIMESTAMP_COLUMN, 0));
            }
            if (tableColumns.Contains(DEF_INBOX_TIMESTAMP_COLUMN,
                    StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_INBOX_TIMESTAMP_COLUMN, 0));
            }
            if (tableColumns.Contains(DEF_CREATION_TIMESTAMP_COLUMN,
                StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_CREATION_TIMESTAMP_COLUMN, 0));
            }
            if (tableColumns.Contains(DEF_INBOX_MESSAGE_ID_COLUMN,
                 StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_INBOX_MESSAGE_ID_COLUMN, 0));
            }
            if (tableColumns.Contains(DEF_LAST_MESSAGE_ID_COLUMN,
                 StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_LAST_MESSAGE_ID_COLUMN, 0));
            }
            if (tableColumns.Contains(DEF_EXTPROP_FORM_VISIBLE_COLUMN,
             StringComparer.InvariantCultureIgnoreCase))
            {
                command.ColumnValues.Add(new ColumnValue(DEF_EXTPROP_FORM_VISIBLE_COLUMN, 0));
            }


            // With a null convo no id condition is added, so the update is not limited to a single
            // conversation.
            if (convo != null)
            {
                command.WhereConditions.Add(new WhereCondition(WhereConditionType.And,
                    DEF_ID_COLUMN, "=", convo.Id));
            }
            DbContext.ExecuteNonSelectCommand(dbPath, command);
        }


        /// <summary>
        /// Maps the first returned row by column name, or returns null when no row has that id.
        /// </summary>
        public static ConversationDO GetConversationById(SkypeAccount account, long convoId)
        {
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);

            command.Columns.Add(DEF_ID_COLUMN);
            command.Columns.Add(DEF_IDENTITY_COLUMN);
            command.Columns.Add(DEF_DISPLAY_NAME_COLUMN);
            command.Columns.Add(DEF_TYPE_COLUMN);


            command.WhereConditions.Add(new WhereCondition(WhereConditionType.And,
                    DEF_ID_COLUMN, "=", convoId));

            DataTable convoRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);

            ConversationDO convodo = null;

            if (convoRows.Rows.Count > 0)
            {
                convodo = new ConversationDO((long)convoRows.Rows[0][DEF_ID_COLUMN],
                    account.LoginName, convoRows.Rows[0][DEF_IDENTITY_COLUMN].ToString(),
                    convoRows.Rows[0][DEF_DISPLAY_NAME_COLUMN].ToString(), Convert.ToByte(convoRows.Rows[0][DEF_TYPE_COLUMN]));
            }

            return convodo;
        }

        /// <summary>
        /// Identity is not treated as unique here: every matching row becomes an entry, and an
        /// identity with no match gives an empty list. Type is read by index 3, which is the fourth
        /// column added above.
        /// </summary>
        public static List<ConversationDO> GetConversationByIdentity(SkypeAccount account, string identity)
        {
            List<ConversationDO> lstConvos = new List<ConversationDO>();
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);

            command.Columns.Add(DEF_ID_COLUMN);
            command.Columns.Add(DEF_IDENTITY_COLUMN);
            command.Columns.Add(DEF_DISPLAY_NAME_COLUMN);
            command.Columns.Add(DEF_TYPE_COLUMN);

            command.WhereConditions.Add(new WhereCondition(WhereConditionType.And,
                    DEF_IDENTITY_COLUMN, "=", identity));

            DataTable convoRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);

            foreach (DataRow convoRow in convoRows.Rows)
            {

                lstConvos.Add(new ConversationDO((long)convoRow[DEF_ID_COLUMN],
                    account.LoginName, convoRow[DEF_IDENTITY_COLUMN].ToString(),
                    convoRow[DEF_DISPLAY_NAME_COLUMN].ToString(), Convert.ToByte(convoRow[3])));
            }


            return lstConvos;
        }

        /// <summary>
        /// An empty identities list keeps every participant other than the account owner; otherwise
        /// only participants whose identity is listed are kept. Their distinct convo ids then
        /// select which conversations to load.
        /// </summary>
        public static List<ConversationWithGroupConversationDO> GetContactsGroupConversations(SkypeAccount account, List<string> identities, DateTime startTime, DateTime endTime)
        {

            var allParticipants = ParticipantsBL.GetParticipantsExcludingSkypeOwner(account);
            if (identities.Count > 0)
            {
                allParticipants = allParticipants.FindAll(a => identities.Contains(a.Identity));
            }
            var participantInIds = allParticipants.ConvertAll(a => a.ConvoId).Distinct().ToList().ConvertAll(a => a.ToString());

            var convosInGroup = GetConversationsByIds(account, participantInIds);

            var result = new List<ConversationWithGroupConversationDO>();
            // Each type 1 conversation becomes one result entry, while type 2 conversations never
            // become entries themselves.
            convosInGroup.FindAll(a => a.Type == 1).ForEach(a => result.Add(new ConversationWithGroupConversationDO { OneToOneConversation = a }));

            var groupOnlyConvos = convosInGroup.FindAll(a => a.Type == 2);

            // A group is attached to every entry whose one-to-one identity matches one of the
            // group's filtered participants. Example: convo 5 is type 1 with identity alice, and
            // convo 9 is type 2 with participants alice and bob. The entry for 5 gets 9 in
            // GroupConversations, but bob has no type 1 conversation loaded, so 9 is attached
            // nowhere else.
            groupOnlyConvos.ForEach(item =>
            {
                var participants = allParticipants.FindAll(a => a.ConvoId == item.Id);
                participants.ForEach(participant =>
                {
                    result.FindAll(a => a.OneToOneConversation.Identity == participant.Identity).ForEach(a => a.GroupConversations.Add(item));
                });
            });

            // ContainsMessages is set when the one-to-one conversation, or any group attached to
            // it, has an id among the convo ids MessagesBL returns for the time range. In the
            // example, messages found only in convo 9 still mark convo 5 as containing messages.
            var convoIds = MessagesBL.GetDistinctConvoIdsByFilter(account, startTime, endTime);
            foreach (var convo in result)
            {
                var convoOrGroupHasMessagesInFilter = convo.GroupConversations.Any(a => convoIds.Contains(a.Id));

                convo.OneToOneConversation.ContainsMessages =
                    convoOrGroupHasMessagesInFilter || convoIds.Contains(convo.OneToOneConversation.Id);
            }

            return result;
        }

    }
}
