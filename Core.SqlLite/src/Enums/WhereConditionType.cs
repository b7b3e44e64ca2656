namespace Core.SqlLite.Enums
{
    /// <summary>
    /// The word that joins a where condition to the one before it; the name is written into the SQL.
    /// </summary>
    public enum WhereConditionType
    {
        And, Or
    }
}
