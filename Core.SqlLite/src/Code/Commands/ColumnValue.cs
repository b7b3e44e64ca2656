/*
 * Pairs a column name with the SQLiteParameter that carries its value, creating a parameter with a
 * clock-based name unless one is passed in.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Threading;

namespace Core.SqlLite.Code.Commands
{
    public class ColumnValue
    {
        public ColumnValue(string columnName, object columnValue)
        {
            ColumnName = columnName;
            // Only an object whose exact type is SQLiteParameter is used as it stands, keeping its
            // name and settings.
            if (columnValue != null && columnValue.GetType()==typeof(SQLiteParameter))
            {
                ColumnParameter = (SQLiteParameter) columnValue;
                return;
            }

            // The pause gives DateTime.Now time to advance, so values built back to back for one
            // column get different names. The names must differ because DbContext binds a whole
            // batch's parameters to one command.
            Thread.Sleep(10);
            var paramName = "@"+columnName+DateTime.Now.Ticks;
            ColumnParameter = new SQLiteParameter(paramName, columnValue);

            if (columnValue != null && columnValue.GetType() == typeof (Byte[]))
            {
                ColumnParameter.DbType = DbType.Binary;
            }
        }

        public string ColumnName { get; set; }

        public SQLiteParameter ColumnParameter { get; set; }

        public ColumnValue Clone()
        {
            // Passing a parameter takes the constructor's first branch, so the clone keeps the
            // same name without pausing and still matches script text built earlier.
            return new ColumnValue(ColumnName, new SQLiteParameter(ColumnParameter.ParameterName, ColumnParameter.Value)); 
        }
    }
}
