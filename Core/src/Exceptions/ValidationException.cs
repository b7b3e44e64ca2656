using System;

namespace Core.Exceptions
{

	/// <summary>
	/// Validation exception
	/// </summary>
	public class ValidationException: Exception
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public ValidationException(string text)
			: base(text)
		{
			
		}

	}

}
