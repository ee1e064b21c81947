/*
 * An exception that carries the name of a missing property and rebuilds its Message from that name
 * on each read.
 */
using System;
using System.Security.Permissions;

namespace Linear.Common
{
	public class PropertyNotFoundException : ApplicationException
	{
		public PropertyNotFoundException(string propertyName)
		{
			_propertyName = string.Empty;
			_propertyName = propertyName;
		}

		private PropertyNotFoundException()
		{
			_propertyName = string.Empty;
		}

		public string PropertyName
		{
			get
			{
				return _propertyName;
			}
		}

		public override string Message
		{
			get
			{
				// A null name formats as empty text.
				return string.Format("Property {0} was not fund on target unit.", _propertyName);
			}
		}

		private string _propertyName;
	}
}
