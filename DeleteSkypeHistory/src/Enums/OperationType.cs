namespace DeleteSkypeHistory.Enums
{
    /// <summary>
    /// What the wizard does: delete the history of chosen contacts, of all contacts, or restore a backup.
    /// </summary>
    public enum OperationType
    {
        DeleteSelected, DeleteAll, Restore
    }
}
