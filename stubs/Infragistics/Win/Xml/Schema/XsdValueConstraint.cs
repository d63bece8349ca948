// Stand-in for the missing rest of the control library: the constraints an XML schema sets on one value.
using System;
using System.Xml.XPath;

namespace Infragistics.Win.Xml.Schema
{
	/// <summary>
	/// The constraints an XML schema (XSD) sets on one value: whether the schema names it and its default value.
	/// </summary>
	public class XsdValueConstraint
	{
		private readonly XPathNavigator element;

		/// <summary>Creates the constraints of the schema element (null when not found).</summary>
		internal XsdValueConstraint( XPathNavigator element )
		{
			this.element = element;
		}

		/// <summary>True if the schema names the value.</summary>
		public bool FoundValue { get { return this.element != null; } }

		/// <summary>The limits the schema element sets on its value (none read: an empty constraint).</summary>
		public Infragistics.Win.ValueConstraint Constraint
		{
			get
			{
				if ( this.constraint == null )
					this.constraint = new Infragistics.Win.ValueConstraint();
				return this.constraint;
			}
		}
		private Infragistics.Win.ValueConstraint constraint;

		/// <summary>True if the schema gives the value a default.</summary>
		public bool HasDefaultValue { get { return this.DefaultValue != null; } }

		/// <summary>The default value the schema gives, or null.</summary>
		public string DefaultValue
		{
			get
			{
				if ( this.element == null )
					return null;
				string v = this.element.GetAttribute( "default", string.Empty );
				return v.Length == 0 ? null : v;
			}
		}
	}
}
