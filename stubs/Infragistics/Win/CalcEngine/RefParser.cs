// Stand-in for the missing rest of the control library: splits a calc reference like //Root/Child(0)/Name into its segments.
using System.Collections.Generic;

namespace Infragistics.Win.CalcEngine
{
	/// <summary>Splits a reference into segments at '/' (outside parentheses); a leading // marks it absolute.</summary>
	public class RefParser
	{
		private List<RefTuple> tuples = new List<RefTuple>();
		private bool isRoot;
		private string text = string.Empty;

		/// <summary>An empty parser.</summary>
		public RefParser()
		{
		}

		/// <summary>A copy of another parser's segments.</summary>
		public RefParser(RefParser refParser)
		{
			this.tuples.AddRange(refParser.tuples);
			this.isRoot = refParser.isRoot;
			this.text = refParser.text;
		}

		/// <summary>Parses the reference.</summary>
		public RefParser(string reference)
		{
			string s = reference ?? string.Empty;
			this.text = s;
			if (s.StartsWith("//"))
			{
				this.isRoot = true;
				s = s.Substring(2);
			}
			int depth = 0, start = 0;
			for (int i = 0; i <= s.Length; i++)
			{
				char c = i < s.Length ? s[i] : '/';
				if (c == '(')
					depth++;
				else if (c == ')' && depth > 0)
					depth--;
				else if (c == '/' && depth == 0)
				{
					if (i > start)
						this.tuples.Add(new RefTuple(s.Substring(start, i - start)));
					start = i + 1;
				}
			}
		}

		/// <summary>True when the reference started with //.</summary>
		public bool IsRoot
		{
			get { return this.isRoot; }
		}

		/// <summary>The number of segments.</summary>
		public int TupleCount
		{
			get { return this.tuples.Count; }
		}

		/// <summary>The segment at the index.</summary>
		public RefTuple this[int index]
		{
			get { return this.tuples[index]; }
		}

		/// <summary>The parsed reference text.</summary>
		public override string ToString()
		{
			return this.text;
		}
	}
}
