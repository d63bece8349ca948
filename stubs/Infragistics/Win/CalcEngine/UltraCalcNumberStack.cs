// Stand-in for the missing rest of the control library: the stack a calculation evaluates on.
using System.Collections.Generic;

namespace Infragistics.Win.CalcEngine
{
	/// <summary>The stack a calculation evaluates on: functions pop their arguments (last first) and push their result.</summary>
	public class UltraCalcNumberStack
	{
		private readonly Stack<UltraCalcValue> stack = new Stack<UltraCalcValue>();

		/// <summary>The number of values.</summary>
		public int Count { get { return this.stack.Count; } }

		/// <summary>Pushes a value.</summary>
		public void Push(UltraCalcValue value) { this.stack.Push(value); }

		/// <summary>Pops the top value.</summary>
		public UltraCalcValue Pop() { return this.stack.Pop(); }

		/// <summary>The top value.</summary>
		public UltraCalcValue Peek() { return this.stack.Peek(); }

		/// <summary>Removes every value.</summary>
		public void Clear() { this.stack.Clear(); }
	}
}
