namespace Core.DataObjects
{
    /// <summary>
    /// Contact data kept only in memory; MessageDO.Contact is excluded from XML.
    /// </summary>
    public class ContactDO
    {
        public long id { get; set; }
        public string FullName { get; set; }
        public string SkypeName { get; set; }
    }

    /// <summary>
	/// Participantes involucrados en una conversacion (nombre identidad, id)
	/// </summary>
	public class ParticipantsDO
	{
		/// <summary>
		/// Identificador
		/// </summary>
		public long id { get; set; }
		
		/// <summary>
		/// Identity
		/// </summary>
		public string Identity { get; set; }
		
		/// <summary>
		/// Convo id
		/// </summary>
		public long ConvoId { get; set; }
	}
}
