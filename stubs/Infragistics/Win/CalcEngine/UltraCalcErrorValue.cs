// Stand-in for the missing rest of the control library: an error produced by a calculation.
using System;

namespace Infragistics.Win.CalcEngine
{
	/// <summary>An error produced by a calculation.</summary>
	public class UltraCalcErrorValue
	{
		private UltraCalcErrorCode code;
		private string message;

		/// <summary>Creates an error of a kind.</summary>
		public UltraCalcErrorValue(UltraCalcErrorCode code) : this(code, null)
		{
		}

		/// <summary>Creates an error of a kind with a message.</summary>
		public UltraCalcErrorValue(UltraCalcErrorCode code, string message)
		{
			this.code = code;
			this.message = message;
		}

		/// <summary>The kind of error.</summary>
		public UltraCalcErrorCode Code { get { return this.code; } }

		/// <summary>The message.</summary>
		public string Message { get { return this.message ?? this.ToString(); } }

		/// <summary>The error as a spreadsheet shows it.</summary>
		public override string ToString()
		{
			switch (this.code)
			{
				case UltraCalcErrorCode.ValueParameter: return "#VALUE!";
				case UltraCalcErrorCode.Reference: return "#REF!";
				case UltraCalcErrorCode.Div: return "#DIV/0!";
				case UltraCalcErrorCode.Num: return "#NUM!";
				case UltraCalcErrorCode.NA: return "#N/A";
				case UltraCalcErrorCode.Name: return "#NAME?";
				case UltraCalcErrorCode.Null: return "#NULL!";
				default: return "#ERROR!";
			}
		}
	}
}
