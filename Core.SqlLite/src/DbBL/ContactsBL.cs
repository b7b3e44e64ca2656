/*
 * Reads the Contacts table of an account's database into a list of ContactDO objects, one per row,
 * with no filter.
 */
using Core.DataObjects;
using Core.SqlLite.Code;
using Core.SqlLite.Code.Commands;
using System.Collections.Generic;
using System.Data;

namespace Core.SqlLite.DbBL
{
    public class ContactsBL
    {
        public const string DEF_ID_COLUMN = "id";
        public const string DEF_SKYPE_NAME_COLUMN = "skypename";
        public const string DEF_FULL_NAME_COLUMN = "fullname";
        public const string DEF_IS_PERMANENT_COLUMN = "is_permanent";

        public const string DEF_TABLE_NAME = "Contacts";

        /// <summary>
        /// Selects id, skypename and fullname in that order, and the row indexes 0 to 2 below
        /// depend on that order. The id value must come back as a 64-bit integer for the cast to
        /// succeed.
        /// </summary>
        public static List<ContactDO> GetAllContacts(SkypeAccount account)
        {
            SelectCommand command = new SelectCommand(DEF_TABLE_NAME);

            command.Columns.Add(DEF_ID_COLUMN);
            command.Columns.Add(DEF_SKYPE_NAME_COLUMN);
            command.Columns.Add(DEF_FULL_NAME_COLUMN);

            DataTable contactRows = DbContext.ExecuteSelectCommand(account.PhysicalPath, command);

            List<ContactDO> lstContacts = new List<ContactDO>();

            foreach (DataRow row in contactRows.Rows)
            {
                lstContacts.Add(new ContactDO { id = (long)row[0], SkypeName = row[1].ToString(), FullName = row[2].ToString() });

            }
            return lstContacts;
        }


    }
}
