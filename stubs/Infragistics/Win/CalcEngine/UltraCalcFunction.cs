// Stand-in for the missing rest of the control library: a function formulas can call.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>A function formulas can call: it takes its arguments from the number stack and pushes its result.</summary>
	public abstract class UltraCalcFunction
	{
		/// <summary>The name formulas call the function by.</summary>
		public abstract string Name { get; }

		/// <summary>The fewest arguments.</summary>
		public virtual int MinArgs { get { return 0; } }

		/// <summary>The most arguments.</summary>
		public virtual int MaxArgs { get { return int.MaxValue; } }

		/// <summary>The category shown in the formula builder.</summary>
		public virtual string Category { get { return string.Empty; } }

		/// <summary>The description shown in the formula builder.</summary>
		public virtual string Description { get { return string.Empty; } }

		/// <summary>Computes the result from the arguments on the stack.</summary>
		protected abstract UltraCalcValue Evaluate(UltraCalcNumberStack numberStack, int argumentCount);

		/// <summary>Pops the arguments, computes and pushes the result; false (with an error pushed) if the argument count is wrong.</summary>
		public bool PerformEvaluation(UltraCalcNumberStack numberStack, int argumentCount)
		{
			if (argumentCount < this.MinArgs || argumentCount > this.MaxArgs)
			{
				for (int i = 0; i < argumentCount && numberStack.Count > 0; i++)
					numberStack.Pop();
				numberStack.Push(new UltraCalcValue(new UltraCalcErrorValue(UltraCalcErrorCode.ValueParameter)));
				return false;
			}
			numberStack.Push(this.Evaluate(numberStack, argumentCount));
			return true;
		}

		/// <summary>The name.</summary>
		public override string ToString() { return this.Name; }
	}
}
