/*
 * Deletes Calls rows that match optional time bounds and an optional contact, sending one
 * DeleteCommand to the account's database file.
 */
using System;
using Core.Code;
using Core.DataObjects;
using Core.SqlLite.Code;
using Core.SqlLite.Code.Commands;
using Core.SqlLite.Enums;

namespace Core.SqlLite.DbBL
{
    public class CallsBL
    {
        /// <summary>
        /// Table fields
        /// </summary>
        public const string DEF_ID_COLUMN = "id";
        
        public const string DEF_BEGIN_TIMESTAMP_COLUMN = "begin_timestamp";
        
        public const string DEF_TABLE_NAME = "Calls";



        public static void DeleteCalls(SkypeAccount account, ConversationDO contact, DateTime? timeStart, DateTime? timeEnd)
        {
            var cmd = new DeleteCommand(DEF_TABLE_NAME);
            // Both bounds are inclusive and compare begin_timestamp against the value
            // ConvertLocalDateToGlobalTimestamp returns. When all three filters are absent, no
            // where clause is written and every row in Calls is deleted.
            if (timeStart.HasValue)
            {
                cmd.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_BEGIN_TIMESTAMP_COLUMN, ">=",
                                                           Core.Code.SqlLiteDataConverter
                                                               .ConvertLocalDateToGlobalTimestamp(
                                                               timeStart.Value)));
            }
            if (timeEnd.HasValue)
            {
                cmd.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_BEGIN_TIMESTAMP_COLUMN,
                                                           "<=",
                                                           Core.Code.SqlLiteDataConverter
                                                               .ConvertLocalDateToGlobalTimestamp(timeEnd.Value)));
            }

            if (contact!=null)
            {
                // The subquery keeps calls that have a CallMembers row for the contact's identity,
                // giving "... And (id in (select call_db_id from CallMembers   where identity =
                // @where_identity<ticks>))". Its parameter is bound through
                // InWhereCondition.Parameters.
                var subQuery = new SelectCommand("CallMembers");
                subQuery.Columns.Add("call_db_id");
                subQuery.WhereConditions.Add(new WhereCondition(WhereConditionType.And, "identity",
                                                                "=", contact.Identity));

                cmd.WhereConditions.Add(new InWhereCondition(WhereConditionType.And, DEF_ID_COLUMN, subQuery));
            }

            // Runs through the single-command path, so one failure triggers the
            // reconnect-and-retry in DbContext.
            DbContext.ExecuteNonSelectCommand(account.PhysicalPath, cmd);
        }
    }
}
