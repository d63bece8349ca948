// Stand-in for the missing rest of the control library: whether style settings come before or after control settings.
namespace Infragistics.Win.AppStyling
{
	/// <summary>Whether application-style settings are used before or after the control's settings.</summary>
	public class ResolutionOrderInfo
	{
		private ResolutionOrder order;

		/// <summary>Creates the info for an order.</summary>
		public ResolutionOrderInfo(ResolutionOrder order)
		{
			this.order = order;
		}

		/// <summary>The order.</summary>
		public ResolutionOrder ResolutionOrder { get { return this.order; } }

		/// <summary>True if style settings come before the control's.</summary>
		public bool UseStyleBefore { get { return this.order == ResolutionOrder.StyleOnly || this.order == ResolutionOrder.StyleThenControl || this.order == ResolutionOrder.Default; } }

		/// <summary>True if style settings come after the control's.</summary>
		public bool UseStyleAfter { get { return this.order == ResolutionOrder.ControlThenStyle; } }

		/// <summary>True if the control's settings are used.</summary>
		public bool UseControlInfo { get { return this.order != ResolutionOrder.StyleOnly; } }
	}
}
