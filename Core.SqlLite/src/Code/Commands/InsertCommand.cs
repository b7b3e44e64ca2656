/*
 * Writes an insert from ColumnValues alone, keeping names and placeholders in the same order:
 * columns id and name give "insert into T(id, name) values(@id<ticks>, @name<ticks>)".
 */
namespace Core.SqlLite.Code.Commands
{
    public class InsertCommand: BaseCommand
    {
        private const string DEF_INSERT_COMMAND = "insert into {0}({1}) values({2})";

        public InsertCommand(string tableName) : base(tableName)
        {
            // With where conditions turned off, WhereParameters is always empty for inserts.
            IsColumnsSupported = false;
            IsWhereConditionsSupported = false;
        }

        public override string GetCommandScript()
        {
            var columns = GenerateCommaElements(ColumnValues.ConvertAll(a => a.ColumnName));
            var @params = GenerateCommaElements(ColumnValues.ConvertAll(a => a.ColumnParameter.ParameterName));

            return string.Format(DEF_INSERT_COMMAND, TableName, columns, @params);
        }

        
        public override BaseCommand Clone()
        {
            return base.Clone();
        }
    }
}
