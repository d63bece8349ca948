using System;
using PropChangeEventHandler = Infragistics.Shared.SubObjectPropChangeEventHandler;
using System.Drawing;
using System.Text;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Reflection;

namespace Infragistics.Win.UltraWinGrid
{
	#region UltraGridLayout Class

	/// <summary>
	/// Defines the overall layout of an <see cref="UltraGridBase"/> object.
	/// </summary>
	public partial class UltraGridLayout :  Infragistics.Shared.KeyedSubObjectBase, ICloneable, ISelectionStrategyProvider, ISerializable, Infragistics.Win.IImageListProvider, Infragistics.Win.ISupportPresets
	{	
		
		#region Deserialization Constructor

		/// <summary>
		/// Class Deserialization Constructor 
		/// </summary>
		/// <param name="info">The SerializationInfo</param>
		/// <param name="context">The StreamingContext</param>
		protected UltraGridLayout( SerializationInfo info, StreamingContext context )
		{
			int contextValue;

			if ( context.Context is PropertyCategories == false || 
				context.Context == null )
				contextValue = -1;
			else
				contextValue = (int)(PropertyCategories)context.Context;

			PropertyCategories serializationPropertyCategories = (PropertyCategories)contextValue;
			
			// Initialize the selection strategies and the other defaults before
			// applying the serialized values.
			//
			this.Reset();

			// Get a list of the name-value serialization entries
			//
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while ( enumerator.MoveNext() )
			{
				// Get the current entry
				//
				SerializationEntry entry = enumerator.Current;

				// Check first to see if this is an appearance holder, which is
				// serialized under its index.
				//
				if ( typeof(Infragistics.Win.AppearanceHolder) == entry.ObjectType )                 
				{
					int index = int.Parse( entry.Name );
						
					AppearanceHolder holder = (Infragistics.Win.AppearanceHolder)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.AppearanceHolder ),  null );

					if ( holder != null )
					{
						if ( index >= 0 && index < this.AppearanceHolders.Length )
							this.AppearanceHolders[ index ] = holder;
					}
				}
				else
				// Next check each of the serialized properties.
				//
				switch ( entry.Name )
                {
                    case "Key":
                        this.Key = (string)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), this.Key);
                        break;

                    case "Tag":
					this.DeserializeTag( entry ); 
					break;

				case "ValueLists":
					// Only load the value lists when their property category was requested.
					if ( ( serializationPropertyCategories & PropertyCategories.ValueLists ) == 0 )
						break;

					this.valuelists = (Infragistics.Win.ValueListsCollection)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.ValueListsCollection ),  null );
					break;

				case "Appearances":
					// Only load the appearances when their property category was requested.
					if ( ( serializationPropertyCategories & PropertyCategories.AppearanceCollection ) == 0 )
						break;

					this.appearances = (Infragistics.Win.AppearancesCollection)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.AppearancesCollection ),  null );
					break;
				
				case "AutoFitColumns":
					this.autoFitStyle = (bool)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( bool ), this.autoFitStyle == AutoFitStyle.ResizeAllColumns ) ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None;
					break;

				case "AutoFitStyle":
					this.autoFitStyle = (AutoFitStyle)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( AutoFitStyle ), this.autoFitStyle );
					break;

				case "BorderStyle":
					this.BorderStyle = (Infragistics.Win.UIElementBorderStyle)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UIElementBorderStyle ), this.BorderStyle );
					break;
				
				case "BorderStyleCaption":
					this.BorderStyleCaption = (Infragistics.Win.UIElementBorderStyle)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UIElementBorderStyle), this.BorderStyleCaption );
					break;

				// Controls the spacing between two adjacent bands in both row and column layouts.
				//
				case "InterBandSpacing":
					this.InterBandSpacing = (int)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( int ), this.InterBandSpacing );
					break;

				case "MaxColScrollRegions":
					this.MaxColScrollRegions  = (int)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( int ), this.MaxColScrollRegions );
					break;

				case "MaxRowScrollRegions":
					this.MaxRowScrollRegions  = (int)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( int ), this.MaxRowScrollRegions );
					break;

				case "RowConnectorColor":
					this.RowConnectorColor = (Color)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Color ), this.RowConnectorColor );
					break;

				case "RowConnectorStyle":
					this.RowConnectorStyle = (RowConnectorStyle)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( RowConnectorStyle ), this.RowConnectorStyle );
					break;
				
				case "TabNavigation":
					this.TabNavigation = (TabNavigation)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( TabNavigation ), this.TabNavigation );
					break;

				case "ViewStyle":
					this.ViewStyle = (ViewStyle)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( ViewStyle ), this.ViewStyle );
					break;

				case "ViewStyleBand":
					this.ViewStyleBand = (ViewStyleBand)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( ViewStyleBand ), this.ViewStyleBand );
					break;

				case "Scrollbars":
					this.Scrollbars = (Scrollbars)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Scrollbars), this.Scrollbars );
					break;

				case "AddNewBox":
					addNewBox = (Infragistics.Win.UltraWinGrid.AddNewBox) Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinGrid.AddNewBox ), null );
					break;

				case "GroupByBox":
					this.groupByBox = (Infragistics.Win.UltraWinGrid.GroupByBox) Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinGrid.GroupByBox ), null );
					break;

				case "Bands":
					// Only load the bands when their property category was requested.
					if ( ( serializationPropertyCategories & PropertyCategories.Bands ) == 0 )
						break;

					this.bands  = (Infragistics.Win.UltraWinGrid.BandsCollection) Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinGrid.BandsCollection ), null );	
					break;
				
				case "ColScrollRegions":
					// Only load the column scroll regions when their property category was requested.
					if ( ( serializationPropertyCategories & PropertyCategories.ColScrollRegions ) == 0 )
						break;

					// If a previous scroll region collection exists then unhook from its
					// SubObjectPropChanged event and hook into the new one.
					//
					if ( null != this.colScrollRegions )
						this.colScrollRegions.SubObjectPropChanged -= new PropChangeEventHandler( this.SubObjectPropChangeHandler );

					this.colScrollRegions = (Infragistics.Win.UltraWinGrid.ColScrollRegionsCollection) Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinGrid.ColScrollRegionsCollection ), null );	

					if ( null != this.colScrollRegions )
						this.colScrollRegions.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );

					break;

				case "RowScrollRegions":
					// Only load the row scroll regions when their property category was requested.
					if ( ( serializationPropertyCategories & PropertyCategories.RowScrollRegions ) == 0 )
						break;

					// If a previous scroll region collection exists then unhook from its
					// SubObjectPropChanged event and hook into the new one.
					//
					if ( null != this.rowScrollRegions )
						this.rowScrollRegions.SubObjectPropChanged -= new PropChangeEventHandler( this.SubObjectPropChangeHandler );

					this.rowScrollRegions = (Infragistics.Win.UltraWinGrid.RowScrollRegionsCollection) Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinGrid.RowScrollRegionsCollection ), null );	

					if ( null != this.rowScrollRegions )
						this.rowScrollRegions.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );

					break;

				case "Override":
					this.overrideObj = (Infragistics.Win.UltraWinGrid.UltraGridOverride) Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinGrid.UltraGridOverride ), null );
					break;

				case "ScrollBarLook":
					this.scrollbarLook = (Infragistics.Win.UltraWinScrollBar.ScrollBarLook)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinScrollBar.ScrollBarLook ), null );
					break;

				case "MaxBandDepth":
					this.maxBandDepth = (int)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( int ), this.maxBandDepth );
					break;

				case "PriorityScrolling":
					this.priorityScrolling = (bool)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( bool ), this.priorityScrolling );
					break;

				case "ScrollStyle":
					this.scrollStyle = (ScrollStyle)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( ScrollStyle ), this.scrollStyle );
					break;

				case "SummaryButtonImage":
					this.SummaryButtonImage = (Image)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Image), null );
					break;

				case "FilterDropDownButtonImage":
					this.FilterDropDownButtonImage = (Image)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Image), null );
					break;

				case "FilterDropDownButtonImageActive":
					this.FilterDropDownButtonImageActive = (Image)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Image), null );
					break;

				case "UseFixedHeaders":
					this.useFixedHeaders = (bool)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( bool ), this.useFixedHeaders );
					break;
                
				case "FixedHeaderOnImage":
					this.FixedHeaderOnImage = (Image)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Image), null );
					break;               
				
				case "FixedHeaderOffImage":
					this.FixedHeaderOffImage = (Image)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Image), null );
					break;
               
                case "FixedRowOnImage":
					this.FixedRowOnImage = (Image)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Image), null );
					break;
				
				case "FixedRowOffImage":
					this.FixedRowOffImage = (Image)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Image), null );
					break;

				case "ColumnScrollbarSmallChange":
					this.columnScrollbarSmallChange = (int)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( int ), this.columnScrollbarSmallChange );
					break;

				case "UseScrollWindow":
					this.useScrollWindow = (UseScrollWindow)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( UseScrollWindow ), this.useScrollWindow );
					break;

				case "ScrollBounds":
					this.scrollBounds = (ScrollBounds)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( ScrollBounds ), this.scrollBounds );
					break;

				case "LoadStyle":
					this.loadStyle = (Infragistics.Win.UltraWinGrid.LoadStyle) Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinGrid.LoadStyle ), this.loadStyle );
					break;

				case "CaptionVisible":
					this.captionVisible = (Infragistics.Win.DefaultableBoolean)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.DefaultableBoolean ), this.captionVisible );
					break;

				case "NewColumnLoadStyle":
					newColumnLoadStyle = (Infragistics.Win.UltraWinGrid.NewColumnLoadStyle) Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.UltraWinGrid.NewColumnLoadStyle), this.newColumnLoadStyle );
					break;

				case "NewBandLoadStyle":
					newBandLoadStyle = (Infragistics.Win.UltraWinGrid.NewBandLoadStyle) Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.UltraWinGrid.NewBandLoadStyle), this.newBandLoadStyle );
					break;

				case "ColumnChooserEnabled":
					this.columnChooserEnabled = (Infragistics.Win.DefaultableBoolean)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Infragistics.Win.DefaultableBoolean ), this.columnChooserEnabled );
					break;

				case "EmptyRowSettings":
					this.emptyRowSettings = (Infragistics.Win.UltraWinGrid.EmptyRowSettings)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.UltraWinGrid.EmptyRowSettings), this.emptyRowSettings );
					break;
				
				// ---------------------------------------------------------------------
				case "AllowDoubleClickToResizeSynchronizedBands":					
				case "AllowColSwapping":
				case "AllowColMoving":
				case "FixedRowIndicator":
				case "FixedHeaderIndicator":
				case "ShowColumnsFromMultipleAssociatedBands":
					// Ignore.
					break;
				// ---------------------------------------------------------------------

				case "ClipboardCellDelimiter":
					this.clipboardCellDelimiter = (string)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(string), this.clipboardCellDelimiter );
					break;
				case "ClipboardCellSeparator":
					this.clipboardCellSeparator = (string)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(string), this.clipboardCellSeparator );
					break;
				case "ClipboardRowSeparator":
					this.clipboardRowSeparator = (string)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(string), this.clipboardRowSeparator );
					break;

				case "CellHottrackInvalidationStyle":
					this.cellHottrackInvalidationStyle = (Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle)Shared.Serialization.Utils.DeserializeProperty(
						entry, typeof( Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle ), this.cellHottrackInvalidationStyle );
					break;
				
                case "AllowCardPrinting":
                    allowCardPrinting = (AllowCardPrinting)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(AllowCardPrinting), this.allowCardPrinting);
					break;
				case "SelectionOverlayColor":
					selectionOverlayColor = (Color)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Color), selectionOverlayColor );
					break;
				case "SelectionOverlayBorderColor":
					selectionOverlayBorderColor = (Color)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Color), selectionOverlayBorderColor );
					break;
				case "SelectionOverlayBorderThickness":
					selectionOverlayBorderThickness = (int)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(int), selectionOverlayBorderThickness );
					break;
				case "RowSelectorImages":
					rowSelectorImages = (RowSelectorImageInfo)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( RowSelectorImageInfo ), null );
					if ( null != rowSelectorImages )
						rowSelectorImages.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					break;
				case "DefaultSelectedBackColor":
					defaultSelectedBackColor = (Color)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Color), defaultSelectedBackColor );
					break;
				case "DefaultSelectedForeColor":
					defaultSelectedForeColor = (Color)Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Color), defaultSelectedForeColor );
					break;

				default:
					// ignore deprecated properties.
					break;
				}
			}
		}
		#endregion

		#region Load

		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from a binary stream.
		/// </summary>
		/// <param name="stream">A derivative of the Stream object. The layout object is loaded from this stream.</param>
		/// <remarks>
		/// <p>The layout object is serialized into the stream passed as a paramter. Once the Layout is saved, it may be retrieved by using the 
		/// <see cref="UltraGridLayout.Load(Stream)"/> method.</p>
		/// </remarks>
		/// <exception cref="ArgumentException">Thrown if the incoming stream doesn't support the Stream.CanRead property.</exception>
		/// <seealso cref="Save"/>
		public void Load( System.IO.Stream stream )
		{
			this.Load( stream, PropertyCategories.All );
		}
		
		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from a binary stream.
		/// </summary>
		/// <param name="filename">The file name from which to load the <see cref="UltraGridLayout"/> object from</param>
		/// <remarks>
		/// <p class="body">This is a convenience function that does the following internally:</p>
		/// <p class="code">FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
		/// <br>this.Load( stream );</br>
		/// <br>stream.Close();</br>
		/// </remarks>
		/// <seealso cref="Save"/>
		public void Load( string filename )
		{
			System.IO.FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
			
			try
			{
				this.Load( (System.IO.Stream)stream );  
			}
			finally
			{
				stream.Close();			
			}
		}

		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from a binary stream.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="propertyCategories"></param>
		public void Load( System.IO.Stream stream, PropertyCategories propertyCategories )
		{
			if ( false == stream.CanRead )
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_ArgumentException_181"), Infragistics.Shared.SR.GetString("LE_ArgumentException_334") );

			BinaryFormatter formatter = new BinaryFormatter( null, new StreamingContext( StreamingContextStates.Persistence, propertyCategories ) );
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			this.LoadHelper( stream, propertyCategories, formatter );
		}

		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from a binary stream.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="propertyCategories"></param>
		public void Load( string filename, PropertyCategories propertyCategories )
		{
			System.IO.FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
			
			try
			{
				this.Load( stream, propertyCategories );  
			}
			finally
			{
				stream.Close();			
			}
		}

		#endregion // Load
				
		#region LoadFromXml		

		#region LoadFromXml( Stream stream )
		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from an XML format binary stream.
		/// </summary>
		/// <param name="stream">A derivative of the Stream object. The layout object is loaded from this stream.</param>
		/// <remarks>
		/// <p>The layout object is serialized into the stream passed as a paramter in in XML format. Once the Layout is saved, it may be retrieved by using the 
		/// <see cref="UltraGridLayout.Load(Stream)"/> method.</p>
		/// </remarks>
		/// <exception cref="ArgumentException">Thrown if the incoming stream doesn't support the Stream.CanRead property.</exception>
		/// <seealso cref="SaveAsXml"/>
		public void LoadFromXml( System.IO.Stream stream )
		{
			this.LoadFromXml( stream, PropertyCategories.All );
		}
		#endregion // LoadFromXml( Stream stream )
		
		#region LoadFromXml( string filename )
		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from a binary stream.
		/// </summary>
		/// <param name="filename">The file name from which to load the <see cref="UltraGridLayout"/> object from</param>
		/// <remarks>
		/// <p class="body">This is a convenience function that does the following internally:</p>
		/// <p class="code">FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
		/// <br>this.LoadFromXml( stream );</br>
		/// <br>stream.Close();</br>
		/// </remarks>
		/// <seealso cref="SaveAsXml"/>
		public void LoadFromXml( string filename )
		{
			System.IO.FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
			
			try
			{
				this.LoadFromXml( stream );  
			}
			finally
			{
				stream.Close();			
			}
		}
		#endregion // LoadFromXml( string filename )
		
		#region LoadFromXml( Stream stream, PropertyCategories propertyCategories )
		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from an XML format binary stream.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="propertyCategories"></param>
		public void LoadFromXml( System.IO.Stream stream, PropertyCategories propertyCategories )
		{
			if ( false == stream.CanRead )
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_ArgumentException_181"), Infragistics.Shared.SR.GetString("LE_ArgumentException_334") );

			SoapFormatter formatter = new SoapFormatter( null, new StreamingContext( StreamingContextStates.Persistence, propertyCategories ) );
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			this.LoadHelper( stream, propertyCategories, formatter );
		}
		#endregion // LoadFromXml( Stream stream, PropertyCategories propertyCategories )
		
		#region LoadFromXml( string filename, PropertyCategories propertyCategories )
		/// <summary>
		/// De-Serializes the <see cref="UltraGridLayout"/> object from a binary stream.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="propertyCategories"></param>
		public void LoadFromXml( string filename, PropertyCategories propertyCategories )
		{
			System.IO.FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );
			
			try
			{
				this.LoadFromXml( stream, propertyCategories );  
			}
			finally
			{
				stream.Close();			
			}
		}
		#endregion // LoadFromXml( string filename, PropertyCategories propertyCategories )
		
		#region LoadHelper
		private void LoadHelper( System.IO.Stream stream, PropertyCategories propertyCategories, System.Runtime.Serialization.IFormatter formatter )
		{
			formatter.Binder = new Infragistics.Win.UltraWinGrid.Serialization.Binder(  );

			// Make the serializer more forgiving in terms of different versions of the assemblies.
			//
			System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler( OnAppDomainAssemblyResolve );
			
			UltraGridLayout  obj;

			try
			{
				// Convert the contents of the stream into an UltraGridLayout object.
				obj = formatter.Deserialize(stream) as UltraGridLayout;					
			}
			finally
			{
				System.AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler( OnAppDomainAssemblyResolve );
			}


			obj.OnDeserializationComplete( false );
 
			this.Load( obj, propertyCategories );
		}

		private System.Reflection.Assembly OnAppDomainAssemblyResolve( object sender, ResolveEventArgs e )
		{
			if ( null != e.Name && e.Name.StartsWith("Infragistics.Win.UltraWinGrid"))
			{
				return typeof( UltraGridLayout ).Assembly;
			}
			else if ( null != e.Name && e.Name.StartsWith("Infragistics") && IsInfragisticsAssembly( e.Name, "Win" ) )
			{
				return typeof( Infragistics.Win.UltraControlBase ).Assembly;
			}

			return null;
		}
		#endregion // LoadHelper
		
		#endregion // LoadFromXml		
		
	}
	#endregion UltraGridLayout Class
}
