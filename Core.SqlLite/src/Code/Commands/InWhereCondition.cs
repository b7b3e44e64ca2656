/*
 * Builds a "column in (...)" condition whose list is either a nested SelectCommand or literal text
 * items. With a subquery, its where parameters are passed up so that the outer command binds them
 * too.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Core.SqlLite.Enums;

namespace Core.SqlLite.Code.Commands
{
    public class InWhereCondition: BaseWhereCondition
    {        
        private const string DEF_FORMAT = "{0} in ({1})";        

        public InWhereCondition(WhereConditionType conditionType, string column, SelectCommand command)
        {
            ConditionType = conditionType;
            Column = column;
            Command = command;
        }

        public InWhereCondition(WhereConditionType conditionType, string column, List<string> elements)
        {
            ConditionType = conditionType;
            Column = column;
            Elements = elements;
        }
        
        public SelectCommand Command { get; set; }

        public List<string> Elements { get; set; }

        public override string ConditionStringWithoutConditionType()
        {
            // A set Command wins over Elements, and when Command is null, Elements must be
            // non-null. Elements are inserted as written, so ["1", "2"] gives "id in (1, 2)", with
            // no parameters and no quoting.
            var theValueToCheck = Command == null ? BaseCommand.GenerateCommaElements(Elements) : Command.GetCommandScript();
            return string.Format(DEF_FORMAT, Column, theValueToCheck);
        }

        public override BaseWhereCondition Clone()
        {
            // The base copy shares both Elements and Command. Only the subquery is replaced with
            // its own clone, so the Elements list stays shared with the original.
            var where = base.Clone();
            if (Command != null)
            {
                (where as InWhereCondition).Command=Command.Clone() as SelectCommand;
            }
            return where;
        }

        public override List<SQLiteParameter> Parameters
        {
            get
            {
                var result = new List<SQLiteParameter>();
                if (Command!=null)
                {
                    // Only the subquery's where parameters are gathered, matching the only
                    // placeholders its script contains.
                    foreach (var whereCondition in Command.WhereConditions)
                    {
                        result.AddRange(whereCondition.Parameters);
                    }    
                }                
                return result;
            }
        }
    }
}
