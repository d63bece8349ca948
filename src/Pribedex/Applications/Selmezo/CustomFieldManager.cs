/*
 * Keeps the custom field definitions for contacts, events, tasks and notes in one CustomFields
 * object, which the list properties create on first access, and writes it to a file with
 * protobuf-net. Add, update, move and delete calls find fields by UID inside the list chosen by a
 * DataType, and raise CustomFieldAdded, CustomFieldModified or CustomFieldRemoved after the list
 * has changed. AddCustomField and UpdateCustomField hand off to each other: adding an existing UID
 * updates it, and updating an unknown UID adds it. Lookups by UID alone search the event, task,
 * note and contact lists in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo;

namespace Pribedex.Applications.Selmezo
{
	public class CustomFieldManager
	{
		/// <summary>
		/// Target of the parameterless Save. It stays empty until FileName is set, and an empty
		/// path makes the FileStream constructor throw, so that Save returns false.
		/// </summary>
		private string m_filename = "";

		public CustomFieldManager()
		{
		}

		/// <summary>
		/// Shared container for all four lists. It is null until a list property or the
		/// CustomFields getter creates it, or until the setter stores one; a null stored here is
		/// recreated on the next read.
		/// </summary>
		CustomFields m_customFields = null;

		public string FileName
		{
			set { m_filename = value; }
		}

		/// <summary>
		/// Each list property creates the container and its own list on demand, so the returned
		/// list is never null, and edits to it change what Save writes.
		/// </summary>
		public CustomFieldList ContactFields
		{
			get
			{
				if ( m_customFields == null ) m_customFields = new CustomFields();
                if ( m_customFields.ContactFields == null ) m_customFields.ContactFields = new CustomFieldList();
                return m_customFields.ContactFields;
			}
		}
		public CustomFieldList EventFields
		{
			get
			{
				if ( m_customFields == null ) m_customFields = new CustomFields();
                if ( m_customFields.EventFields == null ) m_customFields.EventFields = new CustomFieldList();
                return m_customFields.EventFields;
			}
		}
        public CustomFieldList TaskFields
        {
            get
            {
                if ( m_customFields == null ) m_customFields = new CustomFields();
                if ( m_customFields.TaskFields == null ) m_customFields.TaskFields = new CustomFieldList();
                return m_customFields.TaskFields;
            }
        }
		public CustomFieldList NoteFields
		{
			get
			{
				if ( m_customFields == null ) m_customFields = new CustomFields();
                if ( m_customFields.NoteFields == null ) m_customFields.NoteFields = new CustomFieldList();
                return m_customFields.NoteFields;
			}
		}

		/// <summary>
		/// Fills in all four lists before returning, so a container set from elsewhere with missing
		/// lists comes back complete. The setter stores the object as given.
		/// </summary>
		public CustomFields CustomFields
		{
			get
			{
				if ( m_customFields == null ) m_customFields = new CustomFields();
                if ( m_customFields.ContactFields == null ) m_customFields.ContactFields = new CustomFieldList();
                if ( m_customFields.EventFields == null ) m_customFields.EventFields = new CustomFieldList();
                if ( m_customFields.NoteFields == null ) m_customFields.NoteFields = new CustomFieldList();
                if ( m_customFields.TaskFields == null ) m_customFields.TaskFields = new CustomFieldList();
                return m_customFields;
			}
			set { m_customFields = value; }
		}

		
		public bool Save()
		{
			return Save( m_filename );
		}

		/// <summary>
		/// FileMode.Create truncates an existing file. Any exception, whether from the path or the
		/// serializer, is swallowed and shows only as a false result.
		/// </summary>
		public bool Save( string filename )
		{
			bool success = true;
			try
			{
				using ( FileStream file = new FileStream( filename, FileMode.Create, FileAccess.ReadWrite ) )
				{
					// Writes m_customFields as it stands, without going through the CustomFields
					// getter, so lists that were never read have not been created first.
					Serializer.Serialize( file, m_customFields );
					file.Flush();
					file.Close();
				}
			}
			catch
			{
				success = false;
			}
			return success;
		}

		public void Load( string filename )
		{
			
		}

        /// <summary>
        /// Sets Format to a standard .NET format string for the field's type: C for currency, d for
        /// short date, g for general date and time, G for general number, P for percent, t for
        /// short time. Any other type keeps its Format unchanged.
        /// </summary>
        public static void InitializeDefaultFormat( CustomField field ) 
        {
            switch ( field.Type ) 
            {
                case CustomFieldTypeEnum.CFT_CURRENCY:
                    field.Format = "C";
                    break;
                case CustomFieldTypeEnum.CFT_DATE:
                    field.Format = "d";
                    break;
                case CustomFieldTypeEnum.CFT_DATE_TIME:
                    field.Format = "g";
                    break;
                case CustomFieldTypeEnum.CFT_DECIMAL:
                    field.Format = "G";
                    break;
                case CustomFieldTypeEnum.CFT_PERCENT:
                    field.Format = "P";
                    break;
                case CustomFieldTypeEnum.CFT_TIME:
                    field.Format = "t";
                    break;
            }
        }

        /// <summary>
        /// Finds the field in the first list that holds its UID, checking event, task, note and
        /// contact lists in that order. It takes the field out, reinserts it at newIndex and raises
        /// CustomFieldModified. When no list has the UID, it returns false and changes nothing.
        /// </summary>
        public bool MoveField( int newIndex, string fieldId )
        {
            bool success = false;
            DataType dataType = DataType.DATA_EVENT;
            List<CustomField> fields = null;
            CustomField original = null;

            foreach ( CustomField field in EventFields.Fields )
            {
                if ( field.UID == fieldId )
                {
                    dataType = DataType.DATA_EVENT;
                    original = field;
                    fields = EventFields.Fields;
                    break;
                }
            }

            if ( fields == null )
            {
                foreach ( CustomField field in TaskFields.Fields )
                {
                    if ( field.UID == fieldId )
                    {
                        dataType = DataType.DATA_TASK;
                        original = field;
                        fields = TaskFields.Fields;
                        break;
                    }
                }
            }
            if ( fields == null )
            {
                foreach ( CustomField field in NoteFields.Fields )
                {
                    if ( field.UID == fieldId )
                    {
                        dataType = DataType.DATA_NOTE;
                        original = field;
                        fields = NoteFields.Fields;
                        break;
                    }
                }
            }
            if ( fields == null )
            {
                foreach ( CustomField field in ContactFields.Fields )
                {
                    if ( field.UID == fieldId )
                    {
                        dataType = DataType.DATA_CONTACT;
                        original = field;
                        fields = ContactFields.Fields;
                        break;
                    }
                }
            }

            if ( fields != null )
            {
                int index = fields.IndexOf( original );
                fields.RemoveAt( index );
                index--;
                if ( index < 0 )
                    index = 0;
                // newIndex counts positions in the list after the removal. Moving A in [A, B, C]
                // to newIndex 2 gives [B, C, A]; a newIndex above the shortened count makes Insert
                // throw ArgumentOutOfRangeException.
                fields.Insert( newIndex, original );

                // Raised after the reorder, with the moved field and the data type of the list it
                // was found in.
                if ( CustomFieldModified != null )
                {
                    CustomFieldModified( this, new CustomFieldEventArgs( original, dataType ) );
                }

                success = true;
            }

            return success;
        }

		/// <summary>
		/// Returns the data type whose list holds the UID, searching event, task, note, then
		/// contact. A UID found nowhere also yields DATA_EVENT, the same result as for an event
		/// field.
		/// </summary>
		public DataType GetCustomFieldDataType( string fieldId )
		{
			DataType dt = DataType.DATA_EVENT;
			
			foreach ( CustomField field in EventFields.Fields )
            {
				if ( field.UID == fieldId )
				{
					return DataType.DATA_EVENT;
				}
            }
			
			foreach ( CustomField field in TaskFields.Fields )
            {
				if ( field.UID == fieldId )
				{
					return DataType.DATA_TASK;
				}
            }
			
			foreach ( CustomField field in NoteFields.Fields )
            {
				if ( field.UID == fieldId )
				{
					return DataType.DATA_NOTE;
				}
            }

			foreach ( CustomField field in ContactFields.Fields )
            {
				if ( field.UID == fieldId )
				{
					return DataType.DATA_CONTACT;
				}
            }
			
			return dt;
		}

        /// <summary>
        /// Returns the field with the UID from the data type's list, or null when the list holds
        /// none (or the data type has no list).
        /// </summary>
        public CustomField GetCustomField( DataType dataType, string fieldId )
        {
            CustomFieldList fields = GetFieldList( dataType );
            if ( fields != null )
            {
                foreach ( CustomField field in fields.Fields )
                {
                    if ( field.UID == fieldId )
                    {
                        return field;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the field with the UID from the data type's list and raises CustomFieldRemoved;
        /// an unknown UID changes nothing.
        /// </summary>
        public void DeleteCustomField( DataType dataType , string fieldId )
        {
            CustomField field = GetCustomField( dataType, fieldId );
            if ( field != null )
            {
                // GetFieldList cannot return null here, since finding the field proves the data
                // type has a list.
                GetFieldList( dataType ).Fields.Remove( field );
                if ( CustomFieldRemoved != null )
                {
                    CustomFieldRemoved( this, new CustomFieldEventArgs( field, dataType ) );
                }
            }
        }

        /// <summary>
        /// The list of the data type's fields, or null for a data type without custom fields.
        /// </summary>
        private CustomFieldList GetFieldList( DataType dataType )
        {
            switch ( dataType )
            {
                case DataType.DATA_CONTACT: return ContactFields;
                case DataType.DATA_EVENT: return EventFields;
                case DataType.DATA_NOTE: return NoteFields;
                case DataType.DATA_TASK: return TaskFields;
                default: return null;
            }
        }

        /// <summary>
        /// Appends the field and raises CustomFieldAdded when its UID is not yet in the data type's
        /// list; an existing UID goes to UpdateCustomField instead. The UID is checked only within
        /// that one list, so the same UID can sit in lists of different types.
        /// </summary>
        public void AddCustomField( DataType dataType, CustomField field )
        {
            if ( GetCustomField( dataType, field.UID ) == null )
            {
                switch ( dataType )
                {
                    case DataType.DATA_CONTACT:
                        // Goes through the list properties, which create the lists when missing.
                        ContactFields.Fields.Add( field );
                        if ( CustomFieldAdded != null )
                        {
                            CustomFieldAdded( this, new CustomFieldEventArgs( field, dataType ) );
                        }
                        
                        break;
                    case DataType.DATA_EVENT:
                        EventFields.Fields.Add( field );
                        if ( CustomFieldAdded != null )
                        {
                            CustomFieldAdded( this, new CustomFieldEventArgs( field, dataType ) );
                        }
                        break;
                    case DataType.DATA_NOTE:
                        NoteFields.Fields.Add( field );
                        if ( CustomFieldAdded != null )
                        {
                            CustomFieldAdded( this, new CustomFieldEventArgs( field, dataType ) );
                        }
                        
                        break;
                    case DataType.DATA_TASK:
                        TaskFields.Fields.Add( field );
                        if ( CustomFieldAdded != null )
                        {
                            CustomFieldAdded( this, new CustomFieldEventArgs( field, dataType ) );
                        }
                       
                        break;
                    // A data type without a list finds nothing in the check above, then lands
                    // here, so nothing is added and no event is raised.
                    default:
                        return;
                }
            }
            else
            {
                // This cannot loop back, because UpdateCustomField finds this UID in the same list
                // and edits that field in place rather than calling AddCustomField.
                UpdateCustomField( dataType, field );
            }
        }

        public void AddCustomFields( DataType dataType, List<CustomField> fields )
        {
        }


		/// <summary>
		/// Copies Name, Format, TimeStampTicks and Type from updatedField onto the stored field
		/// with the same UID, keeping the stored object. It raises CustomFieldModified only when at
		/// least one value differed. An unknown UID goes to AddCustomField, which adds updatedField
		/// itself to the list.
		/// </summary>
		public void UpdateCustomField( DataType dataType, CustomField updatedField )
        {
            CustomFieldList fields = null;

            // Only the four data types that have lists are handled; any other leaves fields null
            // for the loop below.
            switch ( dataType )
            {
               
                case DataType.DATA_CONTACT:
                    fields = ContactFields;
                    break;
                case DataType.DATA_EVENT:
                    fields = EventFields;
                    break;
                case DataType.DATA_NOTE:
                    fields = NoteFields;
                    break;
                case DataType.DATA_TASK:
                    fields = TaskFields;
                    break;
            }

            bool found = false;

            foreach ( CustomField field in fields.Fields )
            {
                if ( field.UID == updatedField.UID )
                {
                    bool modified = false;
                    if ( field.Name != updatedField.Name )
                    {
                        field.Name = updatedField.Name;
                        modified = true;
                    }
                    if ( field.Format != updatedField.Format )
                    {
                        field.Format = updatedField.Format;
                        modified = true;
                    }
                    if ( field.TimeStampTicks != updatedField.TimeStampTicks )
                    {
                        field.TimeStampTicks = updatedField.TimeStampTicks;
                        modified = true;
                    }
                    if ( field.Type != updatedField.Type )
                    {
                        field.Type = updatedField.Type;
                        modified = true;
                    }
                  
                    // An update with identical values raises nothing, so listeners see only real
                    // changes.
                    if ( modified && CustomFieldModified != null )
                    {
                        CustomFieldModified( this, new CustomFieldEventArgs( field, dataType ) );
                        
                    }
                    found = true;
                    break;
                }
            }
            
			if ( !found )
			{
                AddCustomField( dataType, updatedField );
			}
       
        }

		public void UpdateCustomFields( DataType dataType, CustomFieldList updatedFields )
		{
		}
		
		

		/// <summary>
		/// All three events share one signature and are invoked directly, on the calling thread,
		/// after the list has changed.
		/// </summary>
		public delegate void CustomFieldAddedEventHandler ( object sender, CustomFieldEventArgs e);
		public event CustomFieldAddedEventHandler CustomFieldAdded;
		public delegate void CustomFieldModifiedEventHandler ( object sender, CustomFieldEventArgs e);
		public event CustomFieldModifiedEventHandler CustomFieldModified;
		public delegate void CustomFieldRemovedEventHandler ( object sender, CustomFieldEventArgs e);
		public event CustomFieldRemovedEventHandler CustomFieldRemoved;
	}

}
