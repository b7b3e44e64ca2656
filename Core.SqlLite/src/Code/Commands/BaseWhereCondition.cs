/*
 * Serves as the base for one condition in a where clause. Subclasses write the bare condition text
 * and list the parameters it refers to, and ConditionString adds the joining word used for every
 * condition after the first.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Core.SqlLite.Enums;

namespace Core.SqlLite.Code.Commands
{
    public abstract class BaseWhereCondition
    {
        private const string DEF_FORMAT_CONDITION = " {0} ({1})";

        public WhereConditionType ConditionType { get; set; }
        
        public string Column { get; set; }

        public string Operation { get; set; }

        public string ConditionString()
        {
            // The enum is formatted by its member name, so WhereConditionType.And with "a = @p"
            // gives " And (a = @p)".
            return string.Format(DEF_FORMAT_CONDITION, ConditionType, ConditionStringWithoutConditionType());
        }
        public abstract List<SQLiteParameter> Parameters { get; }

        public abstract string ConditionStringWithoutConditionType();

        public virtual BaseWhereCondition Clone()
        {            
            return MemberwiseClone() as BaseWhereCondition;
        }
    }
}
