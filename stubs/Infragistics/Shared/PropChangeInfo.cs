// Stand-in for the missing rest of the control library: describes a property change that bubbles up through sub-objects.
using System;

namespace Infragistics.Shared
{
	/// <summary>Describes a property change: the object that changed, the property id and the change that caused it.</summary>
	public class PropChangeInfo
	{
		private object source;
		private object propId;
		private PropChangeInfo trigger;

		/// <summary>Creates the info.</summary>
		public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		/// <summary>The object whose property changed.</summary>
		public object Source { get { return this.source; } }

		/// <summary>The id of the changed property.</summary>
		public object PropId { get { return this.propId; } }

		/// <summary>The change on a sub-object that caused this one, or null.</summary>
		public PropChangeInfo Trigger { get { return this.trigger; } }

		/// <summary>Returns the first info in the trigger chain (this one included) whose property id equals the given id.</summary>
		public PropChangeInfo FindPropId(object propId)
		{
			for (PropChangeInfo info = this; info != null; info = info.trigger)
			{
				if (Equals(info.propId, propId))
					return info;
			}
			return null;
		}

		/// <summary>Returns the first info in the trigger chain whose source is of the given type.</summary>
		public object FindSource(Type type)
		{
			for (PropChangeInfo info = this; info != null; info = info.trigger)
			{
				if (info.source != null && type.IsInstanceOfType(info.source))
					return info.source;
			}
			return null;
		}

		/// <summary>Returns the first info in the trigger chain whose source is of the given type and property id matches.</summary>
		public PropChangeInfo FindTrigger(object source)
		{
			for (PropChangeInfo info = this; info != null; info = info.trigger)
			{
				if (source == null ? info.trigger == null : info.source == source)
					return info;
			}
			return null;
		}

		/// <summary>Text of the change chain.</summary>
		public override string ToString()
		{
			return (this.source != null ? this.source.GetType().Name : "null") + "." + this.propId + (this.trigger != null ? " <- " + this.trigger : "");
		}
	}
}
