// Stand-in for the missing rest of the control library: a calculator button: its key (the text it enters) and its kind.
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>A calculator button: its key (the text or instruction it enters) and its kind.</summary>
	public class CalculatorButton
	{
		/// <summary>Creates a button.</summary>
		public CalculatorButton(string key, CalculatorButtonType type)
		{
			this.Key = key;
			this.Type = type;
		}

		/// <summary>Gets or sets the key.</summary>
		public string Key { get; set; }

		/// <summary>Gets or sets the kind.</summary>
		public CalculatorButtonType Type { get; set; }

		/// <summary>Returns the key.</summary>
		public override string ToString() { return this.Key; }
	}
}
