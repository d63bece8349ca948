// Stand-in for the missing rest of the control library: base of objects that notify their owners of property changes.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>Base of objects that tell listeners when one of their properties (or of their sub-objects) changes.</summary>
	[Serializable]
	public abstract class SubObjectBase : IDisposable
	{
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChanged;
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		[NonSerialized]
		private EventHandler disposed;
		private object tag;
		private bool isDisposed;

		/// <summary>Creates the object.</summary>
		protected SubObjectBase()
		{
		}

		/// <summary>Raised when a property of this object or a sub-object changes.</summary>
		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		/// <summary>Raised when the object is disposed.</summary>
		public event EventHandler SubObjectDisposed
		{
			add { this.disposed += value; }
			remove { this.disposed -= value; }
		}

		/// <summary>True if something listens to property changes.</summary>
		protected bool HasListeners { get { return this.subObjectPropChanged != null; } }

		/// <summary>A handler bound to <see cref="OnSubObjectPropChanged"/>, to hook sub-objects.</summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if (this.subObjectPropChangeHandler == null)
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
				return this.subObjectPropChangeHandler;
			}
		}

		/// <summary>Data the application keeps with the object.</summary>
		[DefaultValue(null)]
		public object Tag
		{
			get { return this.tag; }
			set
			{
				if (this.tag != value)
				{
					this.tag = value;
					this.NotifyPropChange("Tag");
				}
			}
		}

		/// <summary>True if the tag needs serializing.</summary>
		protected bool ShouldSerializeTag() { return this.tag != null; }

		/// <summary>Clears the tag.</summary>
		public void ResetTag() { this.Tag = null; }

		/// <summary>True once disposed.</summary>
		[Browsable(false)]
		public bool Disposed { get { return this.isDisposed; } }

		/// <summary>True once disposed.</summary>
		[Browsable(false)]
		public bool IsDisposed { get { return this.isDisposed; } }

		/// <summary>The tag, for derived classes.</summary>
		protected object tagValue
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		/// <summary>Writes the tag when it can be serialized.</summary>
		protected void SerializeTag(System.Runtime.Serialization.SerializationInfo info)
		{
			if (this.tag != null && this.tag.GetType().IsSerializable)
				info.AddValue("Tag", this.tag);
		}

		/// <summary>Writes the tag under the given name when it can be serialized.</summary>
		protected void SerializeTag(System.Runtime.Serialization.SerializationInfo info, string name)
		{
			if (this.tag != null && this.tag.GetType().IsSerializable)
				info.AddValue(name, this.tag);
		}

		/// <summary>Reads the tag written by SerializeTag.</summary>
		protected void DeserializeTag(System.Runtime.Serialization.SerializationEntry entry)
		{
			this.tag = entry.Value;
		}

		/// <summary>Ids of notifications that are not property changes.</summary>
		public enum NotifyId
		{
			/// <summary>The items of a list changed.</summary>
			ListChanged,
		}

		/// <summary>Tells listeners that a property changed.</summary>
		protected virtual void NotifyPropChange(object propId)
		{
			this.NotifyPropChange(propId, null);
		}

		/// <summary>Tells listeners that a property changed because of the given sub-object change.</summary>
		protected virtual void NotifyPropChange(object propId, PropChangeInfo trigger)
		{
			this.OnObjectPropChanged(new PropChangeInfo(this, propId, trigger));
		}

		/// <summary>Tells listeners about the change of one of the object's properties.</summary>
		protected virtual void OnObjectPropChanged(PropChangeInfo propChange)
		{
			SubObjectPropChangeEventHandler handler = this.subObjectPropChanged;
			if (handler != null)
				handler(propChange);
		}

		/// <summary>Called when a hooked sub-object changes.</summary>
		protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
		}

		/// <summary>True if any property differs from its default.</summary>
		public virtual bool ShouldSerialize()
		{
			return this.tag != null;
		}

		/// <summary>Resets the object to its defaults.</summary>
		public virtual void Reset()
		{
			this.ResetTag();
		}

		/// <summary>Removes every listener.</summary>
		protected void ClearAllListeners()
		{
			this.subObjectPropChanged = null;
		}

		/// <summary>Disposes the object.</summary>
		public void Dispose()
		{
			if (this.isDisposed)
				return;
			this.isDisposed = true;
			this.OnDispose();
			EventHandler handler = this.disposed;
			if (handler != null)
				handler(this, EventArgs.Empty);
			this.subObjectPropChanged = null;
		}

		/// <summary>Called once when the object is disposed.</summary>
		protected virtual void OnDispose()
		{
		}
	}
}
