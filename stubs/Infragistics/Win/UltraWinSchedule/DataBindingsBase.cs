// Stand-in for the missing rest of the control library: base of the data source bindings of a calendar info.
using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Base of the data source bindings of a calendar info: a data source and member, the bound list,
	/// and the property descriptors of the list's items, by the member names that are set.
	/// </summary>
	public abstract class DataBindingsBase : SubObjectBase
	{
		private UltraCalendarInfo calendarInfo;
		private object dataSource;
		private string dataMember = string.Empty;
		private DateSerializationMode dateSerializationMode = DateSerializationMode.SerializeDatesAsLocalTime;
		private bool wired = true;

		internal DataBindingsBase( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>The data source.</summary>
		public object DataSource
		{
			get { return this.dataSource; }
			set { this.dataSource = value; this.NotifyPropChange( "DataSource" ); }
		}

		/// <summary>The data member.</summary>
		public string DataMember
		{
			get { return this.dataMember; }
			set { this.dataMember = value == null ? string.Empty : value; this.NotifyPropChange( "DataMember" ); }
		}

		/// <summary>Sets the data source and member.</summary>
		public void SetDataBinding( object dataSource, string dataMember )
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember == null ? string.Empty : dataMember;
			this.NotifyPropChange( "DataSource" );
		}

		/// <summary>How dates are written to the data source.</summary>
		public DateSerializationMode DateSerializationMode
		{
			get { return this.dateSerializationMode; }
			set { this.dateSerializationMode = value; }
		}

		/// <summary>How the date members are written.</summary>
		public DateSerializationMode DateMembersSerializationMode
		{
			get { return this.dateSerializationMode; }
			set { this.dateSerializationMode = value; }
		}

		/// <summary>How the dates in the all-properties member are written.</summary>
		public DateSerializationMode AllPropertiesMemberSerializationMode
		{
			get { return this.dateSerializationMode; }
			set { this.dateSerializationMode = value; }
		}

		/// <summary>The bound list, or null when unbound.</summary>
		public IBindingList BindingList
		{
			get
			{
				IBindingList list = this.dataSource as IBindingList;
				if ( list == null && this.dataSource is IListSource )
					list = ( (IListSource)this.dataSource ).GetList() as IBindingList;
				return list;
			}
		}

		/// <summary>The names of the members bound, by property id (index into PropertyDescriptors).</summary>
		protected virtual string[] MemberNames
		{
			get { return new string[ 0 ]; }
		}

		internal PropertyDescriptor[] PropertyDescriptors
		{
			get
			{
				string[] names = this.MemberNames;
				PropertyDescriptor[] result = new PropertyDescriptor[ Math.Max( 32, names.Length ) ];
				IBindingList list = this.BindingList;
				PropertyDescriptorCollection props = list is ITypedList ? ( (ITypedList)list ).GetItemProperties( null ) : null;
				if ( props == null && list != null && list.Count > 0 )
					props = TypeDescriptor.GetProperties( list[ 0 ] );
				if ( props != null )
					for ( int i = 0; i < names.Length; i++ )
						if ( !string.IsNullOrEmpty( names[ i ] ) )
							result[ i ] = props.Find( names[ i ], true );
				return result;
			}
		}

		internal bool IsSynchronizingWithDataSource
		{
			get { return false; }
		}

		internal bool IsInOnBindingListChanged
		{
			get { return false; }
		}

		internal bool IsWired
		{
			get { return this.wired; }
		}

		internal void WireDataSource()
		{
			this.wired = true;
		}

		internal void WireDataSource( bool wire )
		{
			this.wired = wire;
		}

		internal void SyncCallback()
		{
		}

		internal static void BeginEdit( object item )
		{
			IEditableObject editable = item as IEditableObject;
			if ( editable != null )
				editable.BeginEdit();
		}

		internal static void EndEdit( object item )
		{
			IEditableObject editable = item as IEditableObject;
			if ( editable != null )
				editable.EndEdit();
		}

		internal static void SetValueOnPropertyDescriptor( PropertyDescriptor descriptor, object item, object value, object propertyId )
		{
			if ( descriptor != null && !descriptor.IsReadOnly )
				descriptor.SetValue( item, value );
		}

		/// <summary>Whether the binding has been set.</summary>
		public override bool ShouldSerialize()
		{
			return this.dataSource != null || base.ShouldSerialize();
		}

		/// <summary>Clears the binding.</summary>
		public override void Reset()
		{
			this.dataSource = null;
			this.dataMember = string.Empty;
			base.Reset();
		}
	}
}
