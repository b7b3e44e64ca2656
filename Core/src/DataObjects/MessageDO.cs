using System;
using Core.Code;

namespace Core.DataObjects
{
	/// <summary>
	/// Mensaje
	/// </summary>
	public class MessageDO
	{
		/// <summary>
		/// Constructor
		/// </summary>
		[Obsolete("For xml serialization purpose")]
		private MessageDO()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="convo">Conversacion a la que pertenece el mensaje</param>
		/// <param name="author">Autor del mensaje</param>
		/// <param name="authorDisplayName">Nombre visualizacion del autor</param>
		/// <param name="timestamp">Fecha mensaje</param>
		/// <param name="message">Mensaje</param>
		public MessageDO(long id, ConversationDO convo, string author, string authorDisplayName, long timestamp, string message)
		{
            // The convo argument must not be null, because its Identity is read just below.
            this.Id = id;
			this.Convo = convo;
			this.Author = author;
            // When the author is the conversation's identity, the conversation's full name wins
            // over the given display name.
            this.AuthorDisplay = (convo.Identity == author ? convo.Identity_FullName : authorDisplayName);
			this.Message = message;
			// NewMessage starts equal to Message, so an unedited message keeps its original text.
			this.NewMessage = message;
			this.TimeStamp = timestamp;
		}

        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }

		/// <summary>
		/// Conversacion a la que pertenece el mensaje
		/// </summary>
		public ConversationDO Convo { get; set; }

		/// <summary>
		/// Autor del mensaje
		/// </summary>
		public string Author { get; set; }

		/// <summary>
		/// Nombre visualizacion del autor
		/// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string AuthorDisplay { get; set; }

		/// <summary>
		/// Fecha de creacion
		/// </summary>
		public long TimeStamp { get; set; }


        /// <summary>
        /// Just informative
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime LocalDate
        {
            get {
                // TimeStamp holds the stored global value; this converts it only for display and
                // is not serialized.
                return SqlLiteDataConverter.ConvertGlobalTimestampToLocalDate(this.TimeStamp);
            }
        }

        /// <summary>
        /// Mensaje
        /// </summary>
        public string Message { get; set; }


		/// <summary>
		/// Nuevo mensaje
		/// </summary>
		public string NewMessage { get; set; }


        /// <summary>
        /// Check if it's an own message or from the skype identity
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsOwnMessage
        {
            get
            {
                // Any author other than the conversation identity counts as own, including null or
                // differently cased names. Convo must be set.
                return this.Convo.Identity != this.Author;
            }
        }


        /// <summary>
        /// GUI selection state; not written to the XML backup.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsSelected { get; set; }
        

        [System.Xml.Serialization.XmlIgnore]
        public ContactDO Contact { get; set; }
	}
}
