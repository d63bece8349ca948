// Stand-in for the missing rest of the control library: names a property page the designer shows for a component.
using System;

namespace Infragistics.Shared
{
	/// <summary>Names a property page (its tab caption and control type) the designer shows for a component.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class UltraPropertyPageAttribute : Attribute
	{
		private readonly string tabCaption;

		/// <summary>Names a page by its control type.</summary>
		public UltraPropertyPageAttribute(string tabCaption, Type ultraPropControlType)
		{
			this.tabCaption = tabCaption;
			this.ControlTypeName = ultraPropControlType == null ? null : ultraPropControlType.AssemblyQualifiedName;
		}

		/// <summary>Names a page by the name of its control type.</summary>
		public UltraPropertyPageAttribute(string tabCaption, string ultraPropControlType)
		{
			this.tabCaption = tabCaption;
			this.ControlTypeName = ultraPropControlType;
		}

		/// <summary>The caption of the page's tab.</summary>
		public virtual string TabCaption { get { return this.tabCaption; } }

		/// <summary>The name of the page's control type.</summary>
		public string ControlTypeName { get; private set; }
	}
}
