/*
 * Event arguments carrying a custom field and the data type of the list it belongs to, passed with
 * CustomFieldManager's added, modified and removed events.
 */
using System;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	public class CustomFieldEventArgs : EventArgs
	{
		public CustomField CustomField;
        public DataType DataType;

		public CustomFieldEventArgs(CustomField customField, DataType dataType)
		{
            CustomField = customField;
            DataType = dataType;
		}
	}
}
