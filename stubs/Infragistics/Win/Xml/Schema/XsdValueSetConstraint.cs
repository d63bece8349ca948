// Stand-in for the missing rest of the control library: the occurrence limits an XML schema sets on a repeated element.
using System;
using System.Xml.XPath;

namespace Infragistics.Win.Xml.Schema
{
	/// <summary>
	/// The constraints an XML schema (XSD) sets on a set of values: the element of the given name,
	/// how often it may occur, and the constraints on its child values.
	/// </summary>
	public class XsdValueSetConstraint
	{
		private const string Xs = "http://www.w3.org/2001/XMLSchema";
		private readonly XPathNavigator element;
		private readonly XPathDocument schema;

		/// <summary>Looks up the element named in the schema document.</summary>
		public XsdValueSetConstraint( string name, XPathDocument schema )
		{
			this.schema = schema;
			if ( schema != null && !string.IsNullOrEmpty( name ) )
				this.element = FindElement( schema.CreateNavigator(), name );
		}

		/// <summary>The element of the name under the navigator (any depth), or null.</summary>
		internal static XPathNavigator FindElement( XPathNavigator from, string name )
		{
			XPathNodeIterator it = from.SelectDescendants( "element", Xs, false );
			while ( it.MoveNext() )
				if ( it.Current.GetAttribute( "name", string.Empty ) == name )
					return it.Current.Clone();
			return null;
		}

		/// <summary>True if the schema names the element.</summary>
		public bool FoundValueSet { get { return this.element != null; } }

		/// <summary>True if the element sets minOccurs.</summary>
		public bool HasMinOccurrences { get { return this.Attribute( "minOccurs" ) != null; } }

		/// <summary>True if the element sets a bounded maxOccurs.</summary>
		public bool HasMaxOccurrences { get { string v = this.Attribute( "maxOccurs" ); return v != null && v != "unbounded"; } }

		/// <summary>The least number of occurrences.</summary>
		public int MinOccurrences { get { int n; return int.TryParse( this.Attribute( "minOccurs" ), out n ) ? n : 0; } }

		/// <summary>The greatest number of occurrences.</summary>
		public int MaxOccurrences { get { int n; return int.TryParse( this.Attribute( "maxOccurs" ), out n ) ? n : int.MaxValue; } }

		/// <summary>The constraints on the child value of the name.</summary>
		public XsdValueConstraint GetConstraintsOnXsdValue( string name )
		{
			return new XsdValueConstraint( this.element == null ? null : FindElement( this.element, name ) );
		}

		private string Attribute( string name )
		{
			if ( this.element == null )
				return null;
			string v = this.element.GetAttribute( name, string.Empty );
			return v.Length == 0 ? null : v;
		}
	}
}
