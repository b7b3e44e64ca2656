/*
 * Writes "update <table> set a = @a<ticks>, ..." from ColumnValues plus the shared where clause;
 * without where conditions every row is updated.
 */
namespace Core.SqlLite.Code.Commands
{
    public class UpdateCommand : BaseCommand
    {
        private const string DEF_FORMAT = "update {0} set ";

        public UpdateCommand(string tableName) : base(tableName)
        {
            IsColumnsSupported = false;            
        }

        public override string GetCommandScript()
        {            
            return string.Format(DEF_FORMAT, TableName)+GenerateUpdateElements(ColumnValues)+GenerateWhereCondition();
        }

        public override BaseCommand Clone()
        {
            return base.Clone();
        }

    }
}
