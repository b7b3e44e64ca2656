/*
 * Produces "delete from <table>" followed by the shared where clause. Only WhereConditions may be
 * used, and with no conditions the statement removes every row.
 */
namespace Core.SqlLite.Code.Commands
{
    public class DeleteCommand : BaseCommand
    {
        private const string DEF_FORMAT = "delete from {0}";

        public DeleteCommand(string tableName) : base(tableName)
        {
            IsColumnsSupported = false;
            IsColumnValuesSupported = false;
        }

        public override string GetCommandScript()
        {
            return string.Format(DEF_FORMAT, TableName)+GenerateWhereCondition();
        }

        public override BaseCommand Clone()
        {
            return base.Clone();
        }
    }
}
