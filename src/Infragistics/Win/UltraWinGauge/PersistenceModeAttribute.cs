using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Xml.Xsl;


using Infragistics.Shared;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.Win.UltraWinGauge
{
	#region PersistenceModeAttribute

	/// <summary>
	/// Attribute used to indicate how an object's value should be persisted.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class PersistenceModeAttribute : System.Attribute
	{
		/// <summary>
		/// Set once by the constructor and never changed, so the mode an attribute instance reports
		/// is fixed for its lifetime.
		/// </summary>
		private PersistenceMode _Mode;

		public PersistenceModeAttribute(PersistenceMode mode)
		{
			this._Mode = mode;
		}
		/// <summary>
		/// The Persistence Mode
		/// </summary>
		public PersistenceMode Mode
		{ 
			// Read-only: the mode can be given only through the constructor, never as a named
			// attribute argument.
			get 
			{
				return this._Mode; 
			} 
		} 
	}
	#endregion // PersistenceModeAttribute
}
