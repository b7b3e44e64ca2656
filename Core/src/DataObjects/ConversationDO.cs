using System;

namespace Core.DataObjects
{
	/// <summary>
	/// Informacion de la conversacion (nombre identidad, id)
	/// </summary>
	public class ConversationDO 
	{
		/// <summary>
		/// Constructor
		/// </summary>
		[Obsolete("For xml serialization purpose")]
		public ConversationDO()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="owner">Propietario</param>
		/// <param name="identity">Identidad</param>
		/// <param name="identityDisplayName">Nombre identidad</param>
		/// <param name="type">Tipo</param>
		public ConversationDO(long id, string owner, string identity, string identityDisplayName, byte type)
		{
			// Only the five constructor arguments are stored; ContainsMessages keeps its default
			// of false until the GUI sets it.
			this.Id = id;
			this.ConversationOwner = owner;
			this.Identity = identity;
			this.Identity_FullName = identityDisplayName;
			this.Type = type;
		}

		/// <summary>
		/// Identificador
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// Propietario
		/// </summary>
		public string ConversationOwner { get; set; }

		/// <summary>
		/// Tipo
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public byte Type { get; set; }


        /// <summary>
        /// Just in gui
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool ContainsMessages { get; set; }


		/// <summary>
		/// Identidad
		/// </summary>
		public string Identity { get; set; }

		/// <summary>
		/// Nombre visualizacion identidad
		/// </summary>
		public string Identity_FullName { get; set; }


        /// <summary>
        /// FullNamePlusIdentity
        /// </summary>
        public string FullNamePlusIdentity
        {
            // Read-only, so XmlSerializer never writes it. Example: FullName "Ann" and Identity
            // "ann1" give "Ann(ann1)".
            get
            {
                return string.Format("{0}({1})", this.Identity_FullName, this.Identity);
            }
        }

		/// <summary>
		/// Indica a traves del nombre de visualizacion si pertenece a un chat con el usuario logueado o propietario del skype
		/// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public string Identity_DisplayFormat
		{
			// Placeholder {2} is the display name and {1} the identity, so owner "me", identity
			// "ann1" and name "Ann" give "me -> Ann (ann1)".
			get
			{
				//Si es 1:1 mostramos que el owner habla con la identidad
                return string.Format("{0} -> {2} ({1})", this.ConversationOwner, this.Identity,this.Identity_FullName);
			}
		}
	}
}
