// Stand-in for the missing rest of the control library: what an appearance is resolved for: the object type, the requested properties and the role.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// What an appearance is resolved for: the object type, the requested properties and the role.
	/// </summary>
	public struct ResolveAppearanceContext
	{
		/// <summary>The type of the object resolved for.</summary>
		public Type ObjectType;

		/// <summary>The properties still to resolve.</summary>
		public AppearancePropFlags UnresolvedProps;

		/// <summary>The role of the object in the application style.</summary>
		public Infragistics.Win.AppStyling.UIRole Role;

		/// <summary>The order the style and the control settings are applied in.</summary>
		public Infragistics.Win.AppStyling.ResolutionOrderInfo ResolutionOrder;

		/// <summary>True when resolving for active cell.</summary>
		public bool IsActiveCell;

		/// <summary>True when resolving for active row.</summary>
		public bool IsActiveRow;

		/// <summary>True when resolving for alternate.</summary>
		public bool IsAlternate;

		/// <summary>True when resolving for caption.</summary>
		public bool IsCaption;

		/// <summary>True when resolving for card.</summary>
		public bool IsCard;

		/// <summary>True when resolving for cell only.</summary>
		public bool IsCellOnly;

		/// <summary>True when resolving for fixed column.</summary>
		public bool IsFixedColumn;

		/// <summary>True when resolving for fixed header.</summary>
		public bool IsFixedHeader;

		/// <summary>True when resolving for formula error.</summary>
		public bool IsFormulaError;

		/// <summary>True when resolving for group by column.</summary>
		public bool IsGroupByColumn;

		/// <summary>True when resolving for group by column header.</summary>
		public bool IsGroupByColumnHeader;

		/// <summary>True when resolving for in edit.</summary>
		public bool IsInEdit;

		/// <summary>True when resolving for row preview.</summary>
		public bool IsRowPreview;

		/// <summary>True when resolving for row selector.</summary>
		public bool IsRowSelector;

		/// <summary>True when resolving for selected.</summary>
		public bool IsSelected;

		/// <summary>True when resolving for ResolveDefaultColors.</summary>
		public bool ResolveDefaultColors;

		/// <summary>Creates the context for the type and properties.</summary>
		public ResolveAppearanceContext( Type objectType, AppearancePropFlags requestedProps )
		{
			this.ObjectType = objectType;
			this.UnresolvedProps = requestedProps;
			this.Role = null;
			this.ResolutionOrder = null;
			this.IsActiveCell = false;
			this.IsActiveRow = false;
			this.IsAlternate = false;
			this.IsCaption = false;
			this.IsCard = false;
			this.IsCellOnly = false;
			this.IsFixedColumn = false;
			this.IsFixedHeader = false;
			this.IsFormulaError = false;
			this.IsGroupByColumn = false;
			this.IsGroupByColumnHeader = false;
			this.IsInEdit = false;
			this.IsRowPreview = false;
			this.IsRowSelector = false;
			this.IsSelected = false;
			this.ResolveDefaultColors = false;
		}
	}
}
