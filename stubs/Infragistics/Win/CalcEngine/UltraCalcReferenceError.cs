// Stand-in for the missing rest of the control library: the reference returned for a name that could not be resolved; its value is an error.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>A reference that could not be resolved; its value is a reference error.</summary>
	public class UltraCalcReferenceError : IUltraCalcReference
	{
		private string reference;
		private UltraCalcValue value;

		/// <summary>Creates the error reference for the name with the message.</summary>
		public UltraCalcReferenceError(string reference, string message)
		{
			this.reference = reference;
			this.value = new UltraCalcValue(new UltraCalcErrorValue(UltraCalcErrorCode.Reference, message));
		}

		/// <summary>The unresolved name.</summary>
		public string ElementName { get { return this.reference; } }

		/// <summary>The unresolved name.</summary>
		public string AbsoluteName { get { return this.reference; } }

		/// <summary>The error value; setting it is ignored.</summary>
		public UltraCalcValue Value
		{
			get { return this.value; }
			set { }
		}

		/// <summary>Always null.</summary>
		public object Context { get { return null; } }

		/// <summary>No parent.</summary>
		public IUltraCalcReference Parent { get { return null; } }
	}
}
