// Stand-in for the missing rest of the control library: one segment of a parsed calc reference (name with optional scope in parentheses).
namespace Infragistics.Win.CalcEngine
{
	/// <summary>One segment of a reference such as <c>Rows(2)</c>: the name and the scope text.</summary>
	public class RefTuple
	{
		private string text;
		private string name;

		/// <summary>Parses one segment.</summary>
		public RefTuple(string text)
		{
			this.text = text;
			int paren = text.IndexOf('(');
			this.name = paren < 0 ? text : text.Substring(0, paren);
		}

		/// <summary>The name part of the segment (before any parenthesis).</summary>
		public string Name
		{
			get { return this.name; }
		}

		/// <summary>The whole segment text.</summary>
		public override string ToString()
		{
			return this.text;
		}
	}
}
