/*
 * Removes or blanks rows of the Chats table in an account's database file, building delete and
 * update commands and running them through DbContext against account.PhysicalPath. DeleteChats
 * narrows a single delete by optional time bounds and an optional contact. DeactivateChats reads
 * every chat row first and then issues one update per row, reusing a single command object between
 * rows.
 */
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
    public class ChatsBL
    {
        public const string DEF_ID_COLUMN = "id";
        public const string DEF_CONV_DBID_COLUMN = "conv_dbid";
        public const string DEF_TIMESTAMP_COLUMN = "timestamp";
        public const string DEF_FRIENDLYNAME_COLUMN = "friendlyname";
        public const string DEF_LIFESIGNS_COLUMN = "lifesigns";
        public const string DEF_STATE_DATA_COLUMN = "state_data";

        public const string DEF_TABLE_NAME = "Chats";


        /// <summary>
        /// Each non-null argument adds an AND condition, so with all three null the delete carries
        /// no conditions of its own. Both time bounds are inclusive, and each is converted from
        /// local time to the stored timestamp form before it is compared.
        /// </summary>
        public static void DeleteChats(SkypeAccount account, ConversationDO contact,
               DateTime? timeStart, DateTime? timeEnd)
        {

            DeleteCommand command = new DeleteCommand(DEF_TABLE_NAME);
            if (timeStart != null)
            {
                command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_TIMESTAMP_COLUMN,
                    ">=", Core.Code.SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(timeStart.Value)));
            }
            if (timeEnd != null)
            {
                command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_TIMESTAMP_COLUMN,
                    "<=", Core.Code.SqlLiteDataConverter.ConvertLocalDateToGlobalTimestamp(timeEnd.Value)));
            }
            // The contact filter nests two subqueries: participant rows with the contact's
            // identity give convo ids, those ids are matched against Messages.convo_id, and the
            // result limits conv_dbid. Only chats whose conversation both includes the contact and
            // has at least one message are removed.
            if (contact != null)
            {
                SelectCommand participantInnerCommand = new SelectCommand("participants");
                participantInnerCommand.Columns.Add("convo_id");
                participantInnerCommand.WhereConditions.Add(new WhereCondition(WhereConditionType.And, "identity",
                    "=", contact.Identity));


                SelectCommand convoInnerCommand = new SelectCommand("Messages");
                convoInnerCommand.Columns.Add("convo_id");
                convoInnerCommand.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, "convo_id", participantInnerCommand));

                command.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, DEF_CONV_DBID_COLUMN, convoInnerCommand));
            }

            DbContext.ExecuteNonSelectCommand(account.PhysicalPath, command);

        }


        public static void DeactivateChats(SkypeAccount account)
        {

            // All columns of every row are read up front, because each update needs the row's id
            // and its state_data blob.
            SelectCommand selectChats = new SelectCommand(DEF_TABLE_NAME);

            DataTable chatTable = DbContext.ExecuteSelectCommand(account.PhysicalPath, selectChats);


            UpdateCommand command = new UpdateCommand(DEF_TABLE_NAME);
            command.ColumnValues.Add(new ColumnValue(DEF_FRIENDLYNAME_COLUMN, string.Empty));
            command.ColumnValues.Add(new ColumnValue(DEF_LIFESIGNS_COLUMN, 0));
            // Id 0 is only a placeholder; the loop overwrites this condition's parameter value
            // with each row's id before the command runs.
            command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_ID_COLUMN, "=", 0));
            ColumnValue stateDataColumnValue = null;

            foreach (DataRow chatRow in chatTable.Rows)
            {
                byte[] value = (byte[])chatRow[DEF_STATE_DATA_COLUMN];

                // Only blobs of exactly 12 bytes are altered: the byte at index 7 is decremented
                // in the array taken from the row and written back with the update. Rows of any
                // other length still get friendlyname and lifesigns cleared.
                if (value.Length == 12)
                {
                    value[7]--;
                    stateDataColumnValue = new ColumnValue(DEF_STATE_DATA_COLUMN, value);
                    command.ColumnValues.Add(stateDataColumnValue);
                }
                ((command.WhereConditions.First(a => a.Column == DEF_ID_COLUMN)) as WhereCondition).ValueParameter.Value = chatRow[DEF_ID_COLUMN];
                //update 
                DbContext.ExecuteNonSelectCommand(account.PhysicalPath, command);
                // The state_data value is removed after each run so it doesn't carry over into the
                // update of a later row whose blob isn't 12 bytes.
                if (stateDataColumnValue != null)
                {
                    command.ColumnValues.Remove(stateDataColumnValue);
                    stateDataColumnValue = null;
                }

            }

        }




    }
}
