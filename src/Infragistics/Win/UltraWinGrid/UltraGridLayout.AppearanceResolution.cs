#region Using directives

using System;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.Serialization;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.AppStyling;

#endregion // Using directives

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A layout object for UltraGrid.
	/// </summary>
	public partial class UltraGridLayout : KeyedSubObjectBase, ICloneable, ISelectionStrategyProvider, ISerializable, IImageListProvider, ISupportPresets
	{
		#region Methods

		#region ResolveAppearance

		/// <summary>
		/// Works out the appearance of one grid element by merging settings into appData. Only the
		/// bits still set in context.UnresolvedProps are filled, and each merge clears the bits it
		/// supplies. Element states are tested in a fixed order and the first match returns, so an
		/// element that is both in edit and active gets only the edit-cell look. Reordering these
		/// checks changes which state wins.
		/// </summary>
		internal void ResolveAppearance( ref AppearanceData appData,
			ref ResolveAppearanceContext context )
		{
			// ROW format preview
			if( context.IsRowPreview )
			{
				// Row preview gets only its own appearance and none of the defaults further down.
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.RowPreview, RoleState.Normal );
				return;
			}
			
			if( context.IsInEdit )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.EditCell, RoleState.EditMode );
				return;
			}

			if ( context.IsActiveCell )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.ActiveCell, RoleState.Active );

				if( context.IsActiveRow )
				{
					// An active cell in the active row also takes the active-row cell appearance
					// and then the row role, so row colours can show through where the cell
					// settings leave gaps.
					this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.ActiveRowCellAppearance );

					// SSP 8/22/08 - Skinning Support in Grid
					// 
					UIRole roleRow = StyleUtils.GetRole( this, StyleUtils.Role.Row );
					this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.ActiveRow,
						roleRow, RoleState.Active );
				}

				return;
			}
			else if( context.IsActiveRow )
			{
				// An active card caption is styled on its own and skips the row appearances.
				if ( typeof( CardCaptionUIElement ) == context.ObjectType )
				{
					this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.ActiveCardCaption, RoleState.Active );
					return;
				}

				// Added support for the row appearance to affect the cell appearance.
				// 
				if ( typeof( UltraGridCell ) == context.ObjectType )
				{
					this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.ActiveRowCellAppearance );
				}

				// SSP 8/22/08 - Skinning Support in Grid
				// 
				UIRole roleRow = StyleUtils.GetRole( this, StyleUtils.Role.Row );
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.ActiveRow,
					roleRow, RoleState.Active );

				return;
			}

			if ( context.IsSelected )
			{
				if ( typeof( CardCaptionUIElement ) == context.ObjectType )
					this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.SelectedCardCaption, RoleState.Selected );
				else
				{
					// Only cells take the selected-cell appearance. Every selected element except
					// card captions then takes the selected-row appearance.
					if( typeof( UltraGridCell ) == context.ObjectType )
						this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.SelectedCell, RoleState.Selected );

					// SSP 8/22/08 - Skinning Support in Grid
					// 
					UIRole roleRow = typeof( UltraGridGroupByRow ) == context.ObjectType ? context.Role : StyleUtils.GetRole( this, StyleUtils.Role.Row );
					this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.SelectedRow,
						roleRow, RoleState.Selected );
				}
				
				// SSP 8/22/08 - Skinning Support in Grid
				// Use DefaultSelectedBackColor and DefaultSelectedForeColor as default selection colors
				// if the layout's CounterpartResolved does not have those colors.
				// 
				this.ResolveColors( ref appData, ref context,
					this.DefaultSelectedBackColorResolved, SystemColors.WindowFrame, this.DefaultSelectedForeColorResolved, true );

				return;
			}

			if( context.IsRowSelector )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.RowSelector, RoleState.Normal );

				return;
			}

			if( context.IsFixedHeader )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FixedHeaderAppearance, RoleState.FixedItem );

				return;
			}

			if( context.IsFixedColumn )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FixedCellAppearance, RoleState.FixedItem );

				return;
			}

			if( context.IsFormulaError )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FormulaErrorAppearance, RoleState.DataError );

				return;
			}

			// Add new stuff for GroupByColumn appearance
			//
			if( context.IsGroupByColumnHeader )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.GroupByColumnHeader, RoleState.GroupByColumn );

				return;
			}	
			
			if( context.IsGroupByColumn )
			{
				this.MergeOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.GroupByColumn, RoleState.GroupByColumn );

				return;
			}

			// context2 is a working copy. Bits cleared from it here keep the layout default
			// appearance below from supplying them. context2UnresolvedProps records those bits so
			// they can be handed back to the caller afterwards.
			ResolveAppearanceContext context2 = context;
			AppearancePropFlags context2UnresolvedProps = 0;

			bool dontResolveLongAppearanceProperties = true;
			if ( context.ObjectType == typeof( CardCaptionUIElement ) )
			{
				this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.CardCaption, RoleState.Normal );
				// Card captions keep back colour, fore colour and background image out of the
				// layout default. Those stay unresolved so the defaults at the end of this method,
				// or the caller, can fill them.
				context2.UnresolvedProps &= ~( AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor );
				context2.UnresolvedProps &= ~AppearancePropFlags.ImageBackground;
				context2UnresolvedProps |= AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground;
			}
			else if ( context.ObjectType == typeof( CardAreaUIElement ) )
			{
				this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.CardArea, RoleState.Normal );
				context2.UnresolvedProps &= ~( AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
				context2UnresolvedProps |= AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;
			}
			else if ( context.ObjectType == typeof( HeaderBase ) )
			{
				this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.Header, RoleState.Normal );
				context2.UnresolvedProps &= ~( AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
				context2UnresolvedProps |= AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;
			}
			else if ( context.ObjectType == typeof( UltraGridCell ) )
			{
				this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.Cell, RoleState.Normal );
				context2.UnresolvedProps &= ~( AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
				context2UnresolvedProps |= AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;

				// Cell element resolves additional appearance properties than header element and row shouldn't be resolving
				// the additional properties that the cell resolves because the cell will be attempting the resolve them.
				// 
				if ( ! context.IsCellOnly )
				{
					// SSP 8/22/08 - Skinning Support in Grid
					// 
					UIRole roleRow = StyleUtils.GetRole( this, StyleUtils.Role.Row );
					// The cell picks up the row or alternate-row appearance for the remaining
					// properties. This only happens when IsCellOnly is false; otherwise it returns
					// at once and leaves the rest to the caller.
					if( context.IsAlternate )
						this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.RowAlternate,
							roleRow, RoleState.AlternateItem );
					else
						this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.Row,
							roleRow, RoleState.Normal );

					context2.UnresolvedProps &= ~( AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
					context2UnresolvedProps |= AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;
				}
				else
					return;
			}
			else if ( context.ObjectType == typeof( UltraGridRow ) )
			{
				if( context.IsAlternate )
					this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.RowAlternate, RoleState.AlternateItem );
				else
					this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.Row, RoleState.Normal );

				context2.UnresolvedProps &= ~( AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
				context2UnresolvedProps |= AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;
			}
			else if ( context.ObjectType == typeof( UltraGridLayout ) )
			{
				// Only the grid caption goes through the caption appearance. The plain layout
				// element is the one case whose gradient, hatch and image background may come from
				// the layout default.
				if( context.IsCaption )
				{
					// SSP 8/22/08 - Skinning Support in Grid
					// Use the roles.
					// 
					this.MergeLayoutAppearances( ref appData, ref context2, UltraGridLayout.LayoutAppearanceIndex.Caption,
						context.Role, RoleState.Normal );

					context2.UnresolvedProps &= ~( AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor );
					context2UnresolvedProps |= AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
				}
				else
				{
					dontResolveLongAppearanceProperties = false;
				}
			}
			else if ( context.ObjectType == typeof( SummaryFooterUIElement ) )
			{
				this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.SummaryFooterAppearance, RoleState.Normal );
				context2.UnresolvedProps &= ~( AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
				context2UnresolvedProps |= AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;
			}
			else if ( context.ObjectType == typeof( SummaryFooterCaptionUIElement ) )
			{
				this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.SummaryFooterCaptionAppearance, RoleState.Normal );
				context2.UnresolvedProps &= ~( AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
				context2UnresolvedProps |= AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;
			}
			else if ( context.ObjectType == typeof( SummaryValueUIElement ) )
			{
				this.MergeOverrideAppearances( ref appData, ref context2, UltraGridOverride.OverrideAppearanceIndex.SummaryValueAppearance, RoleState.Normal );

				// Summary values default to word trimming, rather than the character trimming used
				// further down, unless an appearance already set trimming.
				if ( 0 != ( context2.UnresolvedProps & AppearancePropFlags.TextTrimming ) )
				{
					appData.TextTrimming = TextTrimming.Word;
					context2.UnresolvedProps &= ~AppearancePropFlags.TextTrimming;
				}

				context2.UnresolvedProps &= ~( AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin );
				context2UnresolvedProps |= AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin;
			}

			// Background image, image origin, gradient and hatch are never inherited from the
			// layout default, except by the plain layout element.
			if ( dontResolveLongAppearanceProperties )
			{
				context2UnresolvedProps |= AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundOrigin
					| AppearancePropFlags.BackGradientStyle | AppearancePropFlags.BackHatchStyle;
				context2.UnresolvedProps &= ~context2UnresolvedProps;
			}
			
			// Alternate rows and cells skip the layout default appearance, so those properties
			// stay unresolved for the caller to fill.
			if( !context.IsAlternate )
			{
				// SSP 8/22/08 - Skinning Support in Grid
				// 
				Infragistics.Win.AppStyling.UIRole controlAreaRole = StyleUtils.GetRole( this, StyleUtils.GetControlAreaRole( this ), out context2.ResolutionOrder );
				this.MergeLayoutAppearances( ref appData, ref context2, UltraGridLayout.LayoutAppearanceIndex.Default, controlAreaRole, RoleState.Normal );
			}

			// Bits held back earlier are returned only if the caller still wanted them. For
			// example, if the caller asked for ForeColor and TextHAlign and ForeColor was held
			// back, ForeColor comes back as unresolved even though context2 no longer carried it.
			context2UnresolvedProps &= context.UnresolvedProps;
			context.UnresolvedProps = context2.UnresolvedProps | context2UnresolvedProps;
			// Stops when the only properties left are the ones deliberately held back. The
			// defaults below are not meant to fill those.
			if ( ( context.UnresolvedProps & ~context2UnresolvedProps ) == 0 )
				return;

			// Callers that do not want default colours also get none of the alignment, trimming or
			// cursor defaults.
			if ( !context.ResolveDefaultColors )
				return;

			// Rows and cells don't get default colors here. Alternate rows and cells
			// don't get any of the defaults below either.
			//
			if ( ( typeof( UltraGridRow ) == context.ObjectType || typeof( UltraGridCell ) == context.ObjectType )  )
			{
				// Alternate rows and cells stop here. Plain rows and cells skip the default
				// colours but still get the alignment and trimming defaults.
				if ( context.IsAlternate )
					return;
			}
			else
			{
				Color preferenceBack = SystemColors.Window;
				Color preferenceBorder = SystemColors.WindowFrame;
				Color preferenceFore = SystemColors.WindowText;

				if ( typeof( CardAreaUIElement ) == context.ObjectType
					|| typeof( UltraGridLayout ) == context.ObjectType
					|| typeof( SummaryFooterUIElement ) == context.ObjectType
					)
				{
					// JJD 1/19/00
					// Since the grid no longer allows backcolor to be set to transparent
					// we have to know if we are printing or not
					//
					if ( this.IsPrintLayout )
					{
						preferenceBack = Color.White;
						preferenceFore = Color.Black;
					}
					else
					{
						// Changed the background color from SystemColors.Window to Control.
						// We have no official color scheme in control. Microsoft's guidelines
						// is Control color however most Microsoft's own controls and Infragistic's
						// other controls don't seem to follow the guidline. In MDI parent, we
						// used Control forecolor and backcolor however Picturebox wouldn't
						// look too good if that was a Picturebox so we'll go with SystemColors.Control
						// which Microsoft says is the official color scheme to use.
						//
						preferenceBack = SystemColors.Control;

						preferenceFore = SystemColors.ControlText;
					}
				}
				else if ( typeof( SummaryValueUIElement ) == context.ObjectType )
				{
					// Summary values get a shade darker than the window colour, so they stand out
					// from plain cells.
					preferenceBack = UltraGridLayout.DarkenColor( SystemColors.Window, UltraGridLayout.SUMMARY_FOOTER_SHADE_AMOUNT );
					preferenceFore = SystemColors.WindowText;
				}
				else if ( typeof( CardCaptionUIElement ) == context.ObjectType )
				{
					preferenceBack = SystemColors.InactiveCaption;
					preferenceFore = SystemColors.InactiveCaptionText;
				}
				else
				{
					preferenceBack = SystemColors.Control;
					preferenceFore = SystemColors.ControlText;
				}

				this.ResolveColors( ref appData, ref context, preferenceBack, preferenceBorder, preferenceFore, false );
			}

			// If AlphaLevel still has to be resolved and nobody set it then default it to opaque.
			if ( 0 != ( AppearancePropFlags.AlphaLevel & context.UnresolvedProps ) &&
				false == appData.HasPropertyBeenSet( AppearancePropFlags.AlphaLevel ) &&
				appData.AlphaLevel == 0 )
			{
				appData.AlphaLevel = 255;
				// The XOR clears the bit because the condition above already proved it was set.
				context.UnresolvedProps ^= AppearancePropFlags.AlphaLevel;
			}

			// If we have to resolve ImageHAlign and we still have not resolved it then default it
			// to Left which to backward compatible.
			if ( 0 != ( AppearancePropFlags.ImageHAlign & context.UnresolvedProps ) && !appData.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
			{
				appData.ImageHAlign = Infragistics.Win.HAlign.Left;
				context.UnresolvedProps ^= AppearancePropFlags.ImageHAlign;
			}

			// If we have to resolve ImageVAlign and we still have not resolved it then default it
			// to Middle which to backward compatible.
			if ( 0 != ( AppearancePropFlags.ImageVAlign & context.UnresolvedProps ) && !appData.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) )
			{
				appData.ImageVAlign = Infragistics.Win.VAlign.Middle;
				context.UnresolvedProps ^= AppearancePropFlags.ImageVAlign;
			}

			// If we have to resolve TextHAlign and we still have not resolved it then default it
			// to Left, except for card captions, captions and headers which are centered.
			if ( 0 != ( AppearancePropFlags.TextHAlign & context.UnresolvedProps ) && !appData.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
			{
				// Card captions centre their text. Other card elements align left. Grid captions
				// and column headers centre; everything else aligns left.
				if ( typeof( CardCaptionUIElement ) == context.ObjectType )
					appData.TextHAlign = Infragistics.Win.HAlign.Center;
				else if ( context.IsCard || typeof( CardCaptionUIElement ) == context.ObjectType )
					appData.TextHAlign = Infragistics.Win.HAlign.Left;
				else if( context.IsCaption || typeof( HeaderBase ) == context.ObjectType )
				{
					appData.TextHAlign = Infragistics.Win.HAlign.Center;
				}
				else
					appData.TextHAlign = Infragistics.Win.HAlign.Left;

				context.UnresolvedProps ^= AppearancePropFlags.TextHAlign;
			}

			// If we have to resolve TextVAlign and we still have not resolved it then default it
			// to Top, except for captions and headers which are vertically centered.
			if ( 0 != ( AppearancePropFlags.TextVAlign & context.UnresolvedProps ) && !appData.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
			{
				// Captions and headers centre vertically; all other elements start at the top.
				if ( context.IsCaption || typeof( HeaderBase ) == context.ObjectType )
				{
					appData.TextVAlign = Infragistics.Win.VAlign.Middle;
				}
				else
					appData.TextVAlign = Infragistics.Win.VAlign.Top;

				context.UnresolvedProps ^= AppearancePropFlags.TextVAlign;
			}

			// If we have to resolve ImageBackgroundStyle and we still have not resolved it then default it.
			//
			if ( 0 != ( AppearancePropFlags.ImageBackgroundStyle & context.UnresolvedProps ) 
				&& false == appData.HasPropertyBeenSet( AppearancePropFlags.ImageBackgroundStyle ) )
			{
				appData.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
				context.UnresolvedProps ^= AppearancePropFlags.ImageBackgroundStyle;
			}

			// JJD 11/03/00
			// Set the textTrimming
			//
			if( (context.UnresolvedProps & AppearancePropFlags.TextTrimming)  != 0 &&
				appData.HasPropertyBeenSet( AppearancePropFlags.TextTrimming) == false )
			{
				// Character trimming is the general default. Summary values were already set to
				// word trimming above.
				appData.TextTrimming = TextTrimming.Character;
				context.UnresolvedProps ^= AppearancePropFlags.TextTrimming;
			}

			if( (context.UnresolvedProps & AppearancePropFlags.BackGradientStyle)  != 0 &&
				appData.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle) == false )
			{
				appData.BackGradientStyle = GradientStyle.None;
				context.UnresolvedProps ^= AppearancePropFlags.BackGradientStyle;
			}

			// Take the cursor from the combo's appearance if it has one.
			//
			if ( ( context.UnresolvedProps & AppearancePropFlags.Cursor ) != 0 )
			{
				// The cursor comes only from the combo's own appearance when the grid is an
				// UltraCombo. Otherwise the cursor stays unresolved.
				UltraCombo comboLayout = this.grid as UltraCombo;
				if ( null != comboLayout && comboLayout.HasAppearance )
				{
					AppearanceData appDataCombo = comboLayout.Appearance.Data;
					if ( appDataCombo.HasPropertyBeenSet( AppearancePropFlags.Cursor ) )
					{
						appData.Cursor = appDataCombo.Cursor;
						context.UnresolvedProps ^= AppearancePropFlags.Cursor;
					}
				}
			}
		}

		/// <summary>
		/// Fills back, border and fore colours that are still wanted and unset, using the given
		/// preferences. Before falling back, it first tries the layout default appearance for fore
		/// and border colours. That lookup is skipped when selectedPass is true.
		/// </summary>
		internal void ResolveColors( ref AppearanceData appData,
			ref ResolveAppearanceContext context,
			Color preferenceBack, Color preferenceBorder, Color preferenceFore, bool selectedPass )
		{
			// Each flag is true only when the caller still wants the property and no appearance
			// has set it yet.
			bool doesAppearanceHasProperty_BackColor = ( ( AppearancePropFlags.BackColor & context.UnresolvedProps ) != 0 ) 
				? !appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) 
				: false;
			bool doesAppearanceHasProperty_BorderColor = ( ( AppearancePropFlags.BorderColor & context.UnresolvedProps ) != 0 ) 
				? !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) 
				: false;
			bool doesAppearanceHasProperty_ForeColor = ( ( AppearancePropFlags.ForeColor & context.UnresolvedProps ) != 0 ) 
				? !appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) 
				: false;

			// Added a new ForeColor substitution for forecolor on container controls (AppearanceBase contains
			// a new color property ControlForeColor among others).
			// 
			if ( doesAppearanceHasProperty_ForeColor && !selectedPass )
			{
				// Only ForeColor is asked for on this copy, so the extra lookup can set nothing
				// else. Its result is then read back from appData.
				ResolveAppearanceContext context2 = context;
				context2.UnresolvedProps = AppearancePropFlags.ForeColor;
				// SSP 8/22/08 - Skinning Support in Grid
				// 
				Infragistics.Win.AppStyling.UIRole controlAreaRole = StyleUtils.GetRole( this, StyleUtils.GetControlAreaRole( this ) );
				this.MergeLayoutAppearances( ref appData, ref context2, UltraGridLayout.LayoutAppearanceIndex.Default, 
					controlAreaRole, RoleState.Normal );
				doesAppearanceHasProperty_ForeColor = !appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor );
			}
			if ( doesAppearanceHasProperty_BorderColor && !selectedPass )
			{
				ResolveAppearanceContext context2 = context;
				context2.UnresolvedProps = AppearancePropFlags.BorderColor;
				// SSP 8/22/08 - Skinning Support in Grid
				// 
				Infragistics.Win.AppStyling.UIRole controlAreaRole = StyleUtils.GetRole( this, StyleUtils.GetControlAreaRole( this ) );
				this.MergeLayoutAppearances( ref appData, ref context2, UltraGridLayout.LayoutAppearanceIndex.Default, 
					controlAreaRole, RoleState.Normal );
				doesAppearanceHasProperty_BorderColor = !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor );
			}

			// If at this point the back color is still NOT a color then we should set what 
			// ever the preference is which is left up to the caller to decide.
			//
			if ( doesAppearanceHasProperty_BackColor && ! preferenceBack.IsEmpty )
			{
				appData.BackColor = preferenceBack;
				context.UnresolvedProps ^= AppearancePropFlags.BackColor;
			}

			// If at this point the fore color is still NOT a color then we should set what 
			// ever the preference is which is left up to the caller to decide.
			//
			// Draw blank area with the area's forecolor instead of always drawing it with black color.
			//
			if ( doesAppearanceHasProperty_ForeColor && !preferenceFore.IsEmpty )
			{
				appData.ForeColor = preferenceFore;
				context.UnresolvedProps ^= AppearancePropFlags.ForeColor;
			}
			
			// The border and the code after it run only outside the selected pass, and only when
			// the border colour is still wanted.
			if ( selectedPass || ! doesAppearanceHasProperty_BorderColor )
				return;

			// ignore the backcolor if we're setting the border
			if ( doesAppearanceHasProperty_BorderColor )
			{
				appData.BorderColor = preferenceBorder;
				context.UnresolvedProps ^= AppearancePropFlags.BorderColor;
			}

			if ( doesAppearanceHasProperty_BackColor )
			{
				appData.BackColor = preferenceBack;
				context.UnresolvedProps ^= AppearancePropFlags.BackColor;
				return;
			}

			if ( doesAppearanceHasProperty_ForeColor )
			{
				appData.ForeColor = preferenceFore;
				context.UnresolvedProps ^= AppearancePropFlags.ForeColor;
			}
		}

		#endregion //ResolveAppearance

		#region MergeOverrideAppearances

		/// <summary>
		/// Merges the external appearance first, then the override's appearance if one has been
		/// allocated. An override with no appearance at that index adds nothing.
		/// </summary>
		internal void MergeOverrideAppearances(	ref AppearanceData appData,
			ref ResolveAppearanceContext context,
			UltraGridOverride.OverrideAppearanceIndex index )
		{
			MergeExternalAppearance( ref appData, ref context.UnresolvedProps, index );

			if ( null != this.overrideObj )
			{
				AppearanceBase appearance = 
					this.overrideObj.GetAppearanceIfAllocated( index );

				if ( appearance != null )
				{
					appearance.MergeData( ref appData, ref context.UnresolvedProps );
				}
			}
		}

		/// <summary>
		/// Merges the override appearance with the specified index into the appearance data.
		/// </summary>
		internal void MergeOverrideAppearances( ref AppearanceData appData,
			ref AppearancePropFlags flags,
			UltraGridOverride.OverrideAppearanceIndex index )
		{
			MergeExternalAppearance( ref appData, ref flags, index );

			if ( null != this.overrideObj )
			{
				AppearanceBase appearance = 
					this.overrideObj.GetAppearanceIfAllocated( index );

				if ( appearance != null )
				{
					appearance.MergeData( ref appData, ref flags );
				}
			}
		}

		internal void MergeOverrideAppearances(	ref AppearanceData appData,
			ref ResolveAppearanceContext context,
			UltraGridOverride.OverrideAppearanceIndex index,
			RoleState roleState )
		{
			// SSP 8/22/08 - Skinning Support in Grid
			// 
			this.MergeOverrideAppearances( ref appData, ref context, index, context.Role, roleState );
		}

		// SSP 8/22/08 - Skinning Support in Grid
		// 
		internal void MergeOverrideAppearances( ref AppearanceData appData,
			ref ResolveAppearanceContext context,
			UltraGridOverride.OverrideAppearanceIndex index,
			UIRole role, RoleState roleState )
		{
			// The resolution order decides whether the visual style goes before the control's own
			// settings, after them, or both. The first source to set a property wins, because
			// merges only fill bits that are still unresolved.
			if ( context.ResolutionOrder.UseStyleBefore )
				StyleUtils.ResolveAppearance( role, roleState, ref appData, ref context );
			if ( context.ResolutionOrder.UseControlInfo )
				this.MergeOverrideAppearances( ref appData, ref context, index );
			if ( context.ResolutionOrder.UseStyleAfter )
				StyleUtils.ResolveAppearance( role, roleState, ref appData, ref context );
		}

		/// <summary>
		/// Returns false when no override object exists.
		/// </summary>
		internal bool HasOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex index)
		{
			if ( null != this.overrideObj )
				return this.overrideObj.HasAppearance( index );
			return false;
		}

		#endregion //MergeOverrideAppearances

		#region MergeLayoutAppearances

		/// <summary>
		/// Only an allocated layout appearance is merged. When none is allocated, the flags are
		/// left unchanged.
		/// </summary>
		internal void MergeLayoutAppearances( ref AppearanceData appData,
			ref AppearancePropFlags flags,
			UltraGridLayout.LayoutAppearanceIndex index )
		{
			AppearanceBase appearance = this.GetAppearanceIfAllocated( index );

			if ( appearance != null )
			{
				appearance.MergeData( ref appData, ref flags );
			}
		}

		// SSP 8/22/08 - Skinning Support in Grid
		// 
		internal void MergeLayoutAppearances( ref AppearanceData appData, ref AppearancePropFlags flags,
			LayoutAppearanceIndex index, StyleUtils.Role eRole, RoleState roleState )
		{
			ResolutionOrderInfo resOrderInfo;
			UIRole role = StyleUtils.GetRole( this, eRole, out resOrderInfo );
			this.MergeLayoutAppearances( ref appData, ref flags, index, role, resOrderInfo, roleState );
		}

		// SSP 8/22/08 - Skinning Support in Grid
		// 	
		internal void MergeLayoutAppearances( ref AppearanceData appData, ref AppearancePropFlags flags,
			LayoutAppearanceIndex index, UIRole role, ResolutionOrderInfo resOrderInfo, RoleState roleState )
		{
			// Same rule as for overrides: the style before, then the control settings, then the
			// style after, with the first to set a property winning.
			if ( resOrderInfo.UseStyleBefore )
				StyleUtils.ResolveAppearance( role, roleState, ref appData, ref flags );
			if ( resOrderInfo.UseControlInfo )
				this.MergeLayoutAppearances( ref appData, ref flags, index );
			if ( resOrderInfo.UseStyleAfter )
				StyleUtils.ResolveAppearance( role, roleState, ref appData, ref flags );
		}

		// SSP 8/22/08 - Skinning Support in Grid
		// 
		internal void MergeLayoutAppearances( ref AppearanceData appData, ref ResolveAppearanceContext context, 
			LayoutAppearanceIndex index, UIRole role, RoleState roleState )
		{
			this.MergeLayoutAppearances( ref appData, ref context.UnresolvedProps, 
				index, role, context.ResolutionOrder, roleState );
		}

		#endregion //MergeLayoutAppearances
		
		#region OnDeserializationComplete

		/// <summary>
		/// Initializes member variables specified in OnDeserialization method of ISerializable interface.
		/// </summary>
		internal void OnDeserializationComplete( )
		{
			this.OnDeserializationComplete( true );
		}

		/// <summary>
		/// Re-links the layout's children to this layout after loading. calledFromEndInit is passed
		/// on to the band collections.
		/// </summary>
		internal void OnDeserializationComplete( bool calledFromEndInit )
		{
			// Sets the flag to true.
			//
			this.SynchronizedColListsDirty = true;

			//Reconstruct apeearances for this and this.Bands.
			//
			this.InitAppearanceHolders();

			// Runs after InitAppearanceHolders, because value lists, scrollbar look and other
			// children are re-linked to the appearance collection that call rebuilds.
			if ( null != this.valuelists )
			{
				this.valuelists.InitAppearances( this.appearances );
			}

			if ( null != this.colScrollRegions )
			{
				this.colScrollRegions.InitLayout( this );
			}

			if ( null != this.rowScrollRegions )
			{
				this.rowScrollRegions.InitLayout( this );
			}

			// Both the loaded bands and the current bands are re-linked, since either collection
			// may be in use after loading.
			if ( null != this.loadedBands )
			{
				this.loadedBands.InitLayout( this, calledFromEndInit );
			}
			if ( null != this.bands )
			{
				this.bands.InitLayout( this, calledFromEndInit );
			}

			if ( null != this.scrollbarLook )
			{
				this.scrollbarLook.InitializeAppearances( this.Appearances );
			}

			if ( null != this.emptyRowSettings )
				this.emptyRowSettings.OnDeserializationComplete( this );
		}
		#endregion //OnDeserializationComplete

		#endregion // Methods
	
		#region Private Methods

		/// <summary>
		/// Frees the cached shared editors and image renderer, nulling each field so it is not
		/// disposed twice.
		/// </summary>
		private void DisposeCachedEditors()
		{
			if ( null != this.editorWithMask )
			{
				// The handlers are removed before disposal so the disposed editor no longer holds
				// a reference to this layout.
				this.editorWithMask.InvalidChar -= new EditorWithMask.InvalidCharEventHandler ( this.OnMaskEditControlInvalidChar );
				this.editorWithMask.InvalidOperation -= new EditorWithMask.InvalidOperationEventHandler ( this.OnMaskEditControlInvalidOperation );
				this.editorWithMask.Dispose();
				this.editorWithMask = null;
			}

			if ( null != this.editorWithText )
			{
				this.editorWithText.Dispose( );
				this.editorWithText = null;
			}

			if ( null != this.colorPickerEditor )
			{
				this.colorPickerEditor.Dispose( );
				this.colorPickerEditor = null;
			}

			if ( null != this.checkEditor )
			{
				this.checkEditor.Dispose( );
				this.checkEditor = null;
			}

			if ( null != this.checkEditorTriState )
			{
				this.checkEditorTriState.Dispose( );
				this.checkEditorTriState = null;
			}

			if ( null != this.dateTimeEditor )
			{
				this.dateTimeEditor.Dispose( );
				this.dateTimeEditor = null;
			}

			if ( null != this.imageRenderer )
			{
				this.imageRenderer.Dispose( );
				this.imageRenderer = null;
			}

			// Marks each column's default editor dirty so it is looked up again instead of
			// pointing at an editor disposed above.
			if ( null != this.sortedBands )
			{
				foreach ( UltraGridBand band in this.sortedBands )
				{
					foreach ( UltraGridColumn column in band.Columns )
						column.DirtyDefaultEditor();
				}
			}
		}

		#endregion // Private Methods
	}
}
