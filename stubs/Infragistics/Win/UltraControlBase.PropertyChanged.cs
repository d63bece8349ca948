// Stand-in for the missing rest of the control library: the property changed event of the library's controls.
namespace Infragistics.Win
{
	public abstract partial class UltraControlBase
	{
		/// <summary>Raised when a property (or a sub-object property) changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Raises <see cref="PropertyChanged"/>.</summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Raises <see cref="PropertyChanged"/> for a change info.</summary>
		protected void OnPropertyChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(propChange));
		}

		/// <summary>Tells listeners (PropertyChanged) that a property of the control changed.</summary>
		protected virtual void NotifyPropChange(object propId)
		{
			this.NotifyPropChange(propId, null);
		}

		/// <summary>Tells listeners (PropertyChanged) that a property of the control changed, because of a sub-object change.</summary>
		protected virtual void NotifyPropChange(object propId, Infragistics.Shared.PropChangeInfo trigger)
		{
			this.OnPropertyChanged(new Infragistics.Shared.PropChangeInfo(this, propId, trigger));
		}

	}
}
