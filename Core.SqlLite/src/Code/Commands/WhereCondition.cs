/*
 * Builds a single "column operation parameter" comparison whose value always travels as one
 * SQLiteParameter, named from the column and the clock unless the caller supplies a parameter.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading;
using Core.SqlLite.Enums;

namespace Core.SqlLite.Code.Commands
{
    public class WhereCondition : BaseWhereCondition
    {
        private const string DEF_FORMAT = "{0} {1} {2}";

        public WhereCondition(WhereConditionType conditionType, string column, string operation, object value)
        {
            ConditionType = conditionType;
            Column = column;
            Operation = operation;
            
            // Only an object whose exact type is SQLiteParameter is reused as it is; any other
            // value, null included, is wrapped in a new parameter.
            if (value != null && value.GetType() == typeof(SQLiteParameter))
            {
                ValueParameter = (SQLiteParameter)value;
                return;
            }            

            Thread.Sleep(10);
            // Dots become underscores, so column "c.id" at tick 5 gives "@where_c_id5". Column
            // must be non-null on this path, and the pause lets consecutive conditions on one
            // column get distinct names.
            var paramName = "@where_" + column.Replace(".", "_") + DateTime.Now.Ticks;               
            ValueParameter = new SQLiteParameter(paramName, value);            
        }

        public SQLiteParameter ValueParameter { get; set; }

        public override string ConditionStringWithoutConditionType()
        {                        
            return string.Format(DEF_FORMAT, Column, Operation, ValueParameter.ParameterName);
        }

        public override BaseWhereCondition Clone()
        {
            // The new parameter keeps the old name, so the constructor reuses it and the condition
            // text stays the same.
            return new WhereCondition(ConditionType, Column, Operation, new SQLiteParameter(ValueParameter.ParameterName, ValueParameter.Value));
        }

        public override List<SQLiteParameter> Parameters
        {
            get { return new List<SQLiteParameter>(){ValueParameter};}
        }
    }
}
