/*
 * Builds a select over the table with an optional column list, joins and where clause. Only the
 * where conditions carry parameters, since join text is inserted verbatim.
 */
using System.Collections.Generic;
using System.Text;

namespace Core.SqlLite.Code.Commands
{    
    public class SelectCommand : BaseCommand
    {        
        private const string DEF_FORMAT = "select {0} from {1} {2} {3}";
        private List<JoinElement> _joins;

        public SelectCommand(string tableName) : base(tableName)
        {
        }

        public List<JoinElement> Joins
        {
            get
            {
                if (_joins==null)
                {
                    _joins = new List<JoinElement>();
                }
                return _joins;
            }
        }

        public override string GetCommandScript()
        {
            var columnElements = Columns.Count == 0 ? "*" : GenerateCommaElements(Columns);

            var join = new StringBuilder();
            foreach (var j in Joins)
            {
                // JoinText "left join", JoinColumn "B" and Condition "A.x = B.y" give " left join
                // B  on A.x = B.y ".
                join.Append(string.Format(" {0} {1}  on {2} ", j.JoinText, j.JoinColumn, j.Condition));
            }

            return string.Format(DEF_FORMAT, columnElements, TableName, join.ToString(), GenerateWhereCondition());
        }

        public override BaseCommand Clone()
        {
            var cmd = base.Clone() as SelectCommand; 

            // After MemberwiseClone the copy's _joins still points at the original list, so it
            // gets a fresh list before each join is cloned into it.
            cmd._joins = new List<JoinElement>();
            foreach (var j in Joins)
            {
                cmd.Joins.Add( j.Clone());
            }

            return cmd;
        }        
    }
}
