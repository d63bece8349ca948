// Stand-in for the missing rest of the control library: the component that holds calculation functions and references.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>The component that holds the calculation functions (built in and from user libraries) and the references formulas read.</summary>
	public class UltraCalcManager : Component, IUltraCalcManager
	{
		private readonly Dictionary<string, UltraCalcFunction> functions = new Dictionary<string, UltraCalcFunction>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, IUltraCalcReference> references = new Dictionary<string, IUltraCalcReference>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Creates the manager with the built-in base conversion functions.</summary>
		public UltraCalcManager()
		{
			this.RegisterUserDefinedFunctionLibrary(typeof(UltraCalcManager).Assembly);
		}

		/// <summary>Creates the manager in a container.</summary>
		public UltraCalcManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>Adds every concrete function of the assembly that has a parameterless constructor; false if none was found.</summary>
		public bool RegisterUserDefinedFunctionLibrary(Assembly assembly)
		{
			bool any = false;
			if (assembly == null)
				return false;
			foreach (Type type in assembly.GetTypes())
			{
				if (type.IsAbstract || !typeof(UltraCalcFunction).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
					continue;
				UltraCalcFunction function = (UltraCalcFunction)Activator.CreateInstance(type);
				if (!string.IsNullOrEmpty(function.Name))
				{
					this.functions[function.Name] = function;
					any = true;
				}
			}
			return any;
		}

		/// <summary>Adds a function; false if one with the name exists.</summary>
		public bool AddFunction(UltraCalcFunction function)
		{
			if (function == null || this.functions.ContainsKey(function.Name))
				return false;
			this.functions[function.Name] = function;
			return true;
		}

		/// <summary>The function with the name, or null.</summary>
		public UltraCalcFunction GetFunction(string name)
		{
			UltraCalcFunction function;
			return name != null && this.functions.TryGetValue(name, out function) ? function : null;
		}

		/// <summary>The functions.</summary>
		public UltraCalcFunction[] GetAllFunctions()
		{
			return new List<UltraCalcFunction>(this.functions.Values).ToArray();
		}

		/// <summary>Adds a reference formulas can read.</summary>
		public void AddReference(IUltraCalcReference reference)
		{
			if (reference != null)
				this.references[reference.AbsoluteName] = reference;
		}

		/// <summary>Fires when a formula fails; handlers may change the text, icon and value shown.</summary>
		public event EventHandler<FormulaCalculationErrorEventArgs> FormulaCalculationError;

		/// <summary>Fires when the value of a named reference changes; the sender is the named reference.</summary>
		public event EventHandler NamedReferenceResultChanged;

		/// <summary>Fires when a control's property value is turned into a calc value.</summary>
		public event EventHandler<ParseValueEventArgs> ParseValue;

		/// <summary>Fires when a calc result is turned into a control's property value.</summary>
		public event EventHandler<FormatValueEventArgs> FormatValue;

		/// <summary>The icon shown beside a control whose formula fails; null uses the error provider's default.</summary>
		public System.Drawing.Icon ErrorIcon { get; set; }

		/// <summary>Fires the event with the id.</summary>
		internal void FireEvent(CalcManagerEventIds id, EventArgs e)
		{
			switch (id)
			{
				case CalcManagerEventIds.ParseValue:
					if (this.ParseValue != null)
						this.ParseValue(this, (ParseValueEventArgs)e);
					break;
				case CalcManagerEventIds.FormatValue:
					if (this.FormatValue != null)
						this.FormatValue(this, (FormatValueEventArgs)e);
					break;
			}
		}

		/// <summary>Fires the formula error event and returns its data.</summary>
		public FormulaCalculationErrorEventArgs RaiseFormulaError(IUltraCalcReference reference, object errorValue, UltraCalcErrorValue errorInfo, System.Drawing.Icon errorIcon)
		{
			FormulaCalculationErrorEventArgs e = new FormulaCalculationErrorEventArgs(reference, errorValue, errorInfo, errorIcon);
			EventHandler<FormulaCalculationErrorEventArgs> handler = this.FormulaCalculationError;
			if (handler != null)
				handler(this, e);
			return e;
		}

		/// <summary>Fires the result changed event for the named reference.</summary>
		internal void RaiseNamedReferenceResultChanged(NamedReference namedReference)
		{
			EventHandler handler = this.NamedReferenceResultChanged;
			if (handler != null)
				handler(namedReference, EventArgs.Empty);
		}

		/// <summary>The reference with the absolute name, or null.</summary>
		public IUltraCalcReference GetReference(string referenceName)
		{
			IUltraCalcReference reference;
			return referenceName != null && this.references.TryGetValue(referenceName, out reference) ? reference : null;
		}
	}
}
