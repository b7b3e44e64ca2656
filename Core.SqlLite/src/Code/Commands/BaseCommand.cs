/*
 * Builds SQL text for one table together with the SQLiteParameter objects its placeholders refer
 * to. Derived commands turn off the lists they cannot use through the three protected flags, after
 * which the matching properties throw NotSupportedException. Each subclass's GetCommandScript
 * assembles the text from the protected generators below. ColumnParameters and WhereParameters
 * gather the values bound to it, and GetCommand or DbContext puts both onto one SQLiteCommand.
 * Clone gives a copy whose lists and parameters can be changed without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
namespace Core.SqlLite.Code.Commands
{
    public abstract class BaseCommand
    {
        private const string DEF_WHERE_WORD = " where ";
        /// <summary>
        /// Subclass constructors set these flags to false after the field initialisers have run, so
        /// the lists still exist but their public getters refuse access.
        /// </summary>
        protected bool IsColumnsSupported = true;
        private List<string> _columns = new List<string>();
        protected bool IsColumnValuesSupported = true;
        private List<ColumnValue> _columnValues = new List<ColumnValue>();        
        protected bool IsWhereConditionsSupported=true;
        private List<BaseWhereCondition> _whereConditions = new List<BaseWhereCondition>(); 

        public BaseCommand(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }

        public List<string> Columns
        {
            get
            {
                // This throws NotSupportedException on DeleteCommand, InsertCommand and
                // UpdateCommand, which all turn columns off.
                if (!IsColumnsSupported)
                {
                    throw new NotSupportedException();
                }
                if (_columns == null)
                {
                    _columns = new List<string>();
                }
                return _columns;
            }
            private set {_columns = value;}
        }

        public List<ColumnValue> ColumnValues
        {
            get
            {
                // Only DeleteCommand turns column values off.
                if (!IsColumnValuesSupported)
                {
                    throw new NotSupportedException();
                }
                if (_columnValues==null)
                {
                    _columnValues = new List<ColumnValue>();
                }
                return _columnValues;
            }
            private set {_columnValues = value;}
        }

        public List<BaseWhereCondition> WhereConditions
        {
            get
            {
                // Only InsertCommand turns where conditions off.
                if (!IsWhereConditionsSupported)
                {
                    throw new NotSupportedException();
                }
                if (_whereConditions == null)
                {
                    _whereConditions = new List<BaseWhereCondition>();
                }
                return _whereConditions;
            }
            private set {_whereConditions = value;}
        }


        public abstract string GetCommandScript();

        /// <summary>
        /// The connection may be null, which leaves an unattached command; the caller owns the
        /// returned command and must dispose it.
        /// </summary>
        public SQLiteCommand GetCommand(SQLiteConnection connection = null)
        {
            var cmd = new SQLiteCommand(connection);
            cmd.CommandText = GetCommandScript();

            // Column parameters are added before where parameters. Both come from the properties
            // below, which give an empty list for a turned-off kind instead of throwing.
            cmd.Parameters.AddRange(ColumnParameters.ToArray());
            cmd.Parameters.AddRange(WhereParameters.ToArray());
            return cmd;
        }

        public List<SQLiteParameter> ColumnParameters
        {
            get
            {
                var result = new List<SQLiteParameter>();
                // The flag is tested first because reading ColumnValues on a DeleteCommand would
                // throw.
                if (IsColumnValuesSupported)
                {
                    result.AddRange(ColumnValues.Select(v => v.ColumnParameter).ToArray());
                }
                return result;
            }
        }

        public List<SQLiteParameter> WhereParameters
        {
            get
            {
                var result = new List<SQLiteParameter>();
                if (IsWhereConditionsSupported)
                {
                    // Each condition contributes its own list: one parameter for a WhereCondition,
                    // or all of the subquery's where parameters for an InWhereCondition.
                    foreach (var w in WhereConditions)
                    {
                        result.AddRange(w.Parameters);
                    }
                }
                return result;
            }
        }

        public virtual BaseCommand Clone()
        {
            // MemberwiseClone copies the list references, so fresh lists are set before filling
            // them; otherwise the copy would share and change the original's lists.
            var cmd = MemberwiseClone() as BaseCommand;
            
            cmd.Columns = new List<string>();
            cmd.ColumnValues = new List<ColumnValue>();
            cmd.WhereConditions = new List<BaseWhereCondition>();

            // The fields are read rather than the properties, so cloning also works for subclasses
            // whose getters throw. Strings are copied as they are, while values and conditions are
            // cloned so their parameters are separate objects.
            foreach (var c in _columns)
            {
                cmd._columns.Add(c);
            }
            foreach (var c in _columnValues)
            {
                cmd._columnValues.Add(c.Clone());
            }
            foreach (var c in _whereConditions)
            {
                cmd._whereConditions.Add(c.Clone());
            }

            return cmd;
        }

        /// <summary>
        /// Joins the items with a comma and a space and leaves no trailing separator: ["a", "b",
        /// "c"] gives "a, b, c", and an empty list gives an empty string. It is public because
        /// InWhereCondition uses it for literal lists.
        /// </summary>
        public static string GenerateCommaElements(List<string> elements)
        {
            var result = new StringBuilder();
            for (var i = 0; i < elements.Count; i++)
            {
                result.Append(elements[i]);
                if (i + 1 != elements.Count)
                {
                    result.Append(", ");
                }
            }
            return result.ToString();
        }

        protected string GenerateUpdateElements(List<ColumnValue> elements)
        {
            var result = new StringBuilder();
            for (var i = 0; i < elements.Count; i++)
            {
                result.Append(String.Format("{0} = {1}", elements[i].ColumnName, elements[i].ColumnParameter.ParameterName));
                if (i + 1 != elements.Count)
                {
                    result.Append(", ");
                }
            }
            return result.ToString();
        }

        protected string GenerateWhereCondition()
        {
            var result = new StringBuilder();

            if (WhereConditions.Count > 0)
            {
                result.Append(DEF_WHERE_WORD);
                result.Append(WhereConditions[0].ConditionStringWithoutConditionType());
                for (var i = 1; i < WhereConditions.Count; i++)
                {
                    result.Append(WhereConditions[i].ConditionString());
                }
            }                

            return result.ToString();
        }
    }
}
