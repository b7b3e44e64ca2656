/*
 * Reads participant rows from the Participants table in an account's database file.
 * MessagesBL.DeleteSkypeHistory also uses this class's table and column names to build a subquery
 * that finds the conversations a contact takes part in.
 */
using Core.DataObjects;
using Core.SqlLite.Code;
using Core.SqlLite.Code.Commands;
using Core.SqlLite.Enums;
using System.Collections.Generic;
using System.Data;

namespace Core.SqlLite.DbBL
{
    /// <summary>
    /// Static helpers over the Participants table of one account's database file.
    /// </summary>
    public class ParticipantsBL
    {
        public const string DEF_ID_COLUMN = "id";
        public const string DEF_CONVO_ID_COLUMN = "convo_id";
        public const string DEF_IDENTITY_COLUMN = "identity";

        public const string DEF_TABLE_NAME = "Participants";

        public static List<ParticipantsDO> GetParticipantsExcludingSkypeOwner(SkypeAccount account)
        {
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);

            command.Columns.Add(DEF_ID_COLUMN);
            command.Columns.Add(DEF_IDENTITY_COLUMN);
            command.Columns.Add(DEF_CONVO_ID_COLUMN);

            // Rows whose identity equals the account's login name are left out, so the owner's own
            // rows are not returned.
            command.WhereConditions.Add(new WhereCondition(WhereConditionType.And, DEF_IDENTITY_COLUMN, "<>", account.LoginName));

            DataTable participantRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);

            List<ParticipantsDO> lstParticipants = new List<ParticipantsDO>();
            foreach (DataRow row in participantRows.Rows)
            {
                // Row indexes follow the order the columns were added above: id, identity,
                // convo_id.
                lstParticipants.Add(new ParticipantsDO { id = (long)row[0], Identity = row[1].ToString(), ConvoId = (long)row[2] });
            }
            return lstParticipants;
        }
    }
}
