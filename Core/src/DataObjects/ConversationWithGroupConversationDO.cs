using System.Collections.Generic;

namespace Core.DataObjects
{
	/// <summary>
	/// Conversacion 1:1 junto con las conversacion de grupo relacionadas
	/// </summary>
	public class ConversationWithGroupConversationDO
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ConversationWithGroupConversationDO()
		{
		}

		/// <summary>
		/// Created once and exposed without a setter, so callers add to this same list and it is
		/// never null.
		/// </summary>
		private List<ConversationDO> _groupConversations = new List<ConversationDO>();
		/// <summary>
		/// Conversaciones de grupo relacionados con la identidad y el propietario de skype
		/// </summary>
		public List<ConversationDO> GroupConversations
		{
			get
			{
				return _groupConversations;
			}
		}

		/// <summary>
		/// Conversacion 1:1 del propietario con la identidad
		/// </summary>
		public ConversationDO OneToOneConversation
		{
			// May stay null when only group conversations were collected.
			get;
			set;
		}
	}
}
