/*
 * A Windows Forms control that lets the user set a day's background to a color, a local picture,
 * an image from a search form, or nothing, and paints that background over its client area. A
 * click on the control or on its label opens a popup menu built in InitializeComponent. The
 * ToolClick handler sends each tool key to one selection method. Each selection method changes or
 * replaces the shared m_data, calls Refresh so Paint redraws, and raises ValueChanged. Paint shows
 * the click label only while m_data is null; otherwise it draws the color or a center-cropped
 * image.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinToolbars;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo  
{
	public class ControlDayBackground : LocalizableControl
	{
		#region Member Variables
			/// <summary>
			/// Current background. Null means none is chosen, which makes Paint show the click
			/// label. Shared by every selection method and by the BackgroundData property.
			/// </summary>
			DayBackgroundData m_data = null;
		#endregion

		#region Constructor/Destructor
			public ControlDayBackground()
			{
				try
				{
					//
					// Required for Windows Form Designer support
					//
					InitializeComponent();

					// Set after InitializeComponent so the designer's BackgroundImage is stretched
					// to the control size; the override below ignores any exception from the base
					// setter.
					BackgroundImageLayout = ImageLayout.Stretch;
				}
				catch
				{
				}

				// Initialize the localized strings. We must do this before we call 
				// any object we need to pass it to
				InitializeStrings();
			}
		#endregion

		#region Properties

			/// <summary>
			/// The setter wraps the base assignment in an empty catch, so a failing layout
			/// assignment is silently dropped.
			/// </summary>
			public override ImageLayout BackgroundImageLayout
			{
				get
				{
					return base.BackgroundImageLayout;
				}
				set
				{
					
					try 
					{
						base.BackgroundImageLayout = value;
					}
					catch
					{
					}
					
					
				}
			}

			/// <summary>
			/// Override this to initialize the strings.  Use this instead of the constructor or it will break the Localization Manager.
			/// </summary>
			protected override void InitializeStrings()
			{
				// Captions are set only once SR reports it is initialized; until then the designer
				// text from InitializeComponent stays. The Tools[] keys must match the keys given
				// in InitializeComponent.
				if (SR.IsInitialized)
				{
					ultraToolbarsManager.Tools["Color"].SharedProps.Caption = SR.GetString("COLOR") + "...";
					ultraToolbarsManager.Tools["Picture"].SharedProps.Caption = SR.GetString("PICTURE") + "...";
					ultraToolbarsManager.Tools["Image URL"].SharedProps.Caption = SR.GetString("IMAGE_URL") +  "...";
					ultraToolbarsManager.Tools["Clear"].SharedProps.Caption = SR.GetString("CLEAR");
					ultraLabelClick.Text = SR.GetString("CLICK_TO_SELECT_A_BACKGROUND");



				}
			}

			/// <summary>
			/// The setter raises ValueChanged only when the reference changes, so assigning the
			/// same object again raises nothing. It does not call Refresh, so the new value is
			/// painted only when something else invalidates the control.
			/// </summary>
			public DayBackgroundData BackgroundData
			{
				get
				{
					return m_data;
				}
				set
				{	
					if(m_data != value)
					{
						m_data = value;

						if(ValueChanged != null)
						{
							ValueChanged(this, null);
						}
					}					
				}
			}
		#endregion

		#region UI Events

			private void SelectDayColor()
			{
				try
				{
					// Color shown in the chooser when there is no color background yet.
					Color color = Color.FromArgb(237, 234, 211);

					Infragistics.Win.UltraImageEditor.ColorChooser dlg = new Infragistics.Win.UltraImageEditor.ColorChooser();

					// See if we have a color
					if(m_data != null)
					{
						if(m_data.BackgroundType == BackgroundTypeEnum.Color)
						{
							// The stored int comes from ToArgb, so FromArgb restores the same
							// color, alpha included.
							color = Color.FromArgb(m_data.BackgroundColorRGB);
						}
					}
											
					
					dlg.Color = color;

					// Cancel leaves m_data untouched and raises no event.
					if(dlg.ShowDialog() == DialogResult.OK)
					{
						// We didn't have data
						if(m_data == null)
						{
							m_data = new DayBackgroundData();
						}
						// File and URL are emptied so that only Paint's color branch applies.
						m_data.BackgroundType = BackgroundTypeEnum.Color;
						m_data.BackgroundFile = "";
						m_data.BackgroundURL = "";
						m_data.BackgroundColorRGB = dlg.Color.ToArgb();

						this.Refresh();

						if(ValueChanged != null)
						{
							ValueChanged(this, null);
						}
					}
				}
				catch(Exception ex)
				{
					// Logged and rethrown; ultraToolbarsManager_ToolClick catches it and displays
					// it.
					ErrorHandler.StackError(ex);
					throw ex;
				}

			}

			private void SelectDayPicture()
			{
				try
				{ 
					using(OpenFileDialog openFileDialog = new OpenFileDialog())
					{
						openFileDialog.Multiselect = false;
						openFileDialog.Filter = SR.GetString("ALL_IMAGE_TYPES") + "|" +
							"*.bmp;*.gif;*.jpg;*.jpeg;*.jpe;*.jfif;*.png;*.tif;*.tiff;*.tga" +
							"|" + SR.GetString("BITMAP") + "|*.bmp" +
							"|GIF|*.gif" +
							"|JPEG|*.jpg;*.jpeg;*.jpe;*.jfif" +
							"|PNG|*.png" +
							"|TIFF|*.tif;*.tiff" +
							"|TGA|*.tga"
							;

						openFileDialog.Title = SR.GetString("SELECT_A_BACKGROUND_IMAGE");


						// Multiselect is off, so FileNames holds one entry and index 0 is the
						// selection.
						int iIndex = 0;
						// If we had a file that existed then initialze it
						if(m_data != null)
						{
							if(m_data.BackgroundType == BackgroundTypeEnum.Picture)
							{
								// The dialog opens in the previous picture's folder only if that
								// file still exists.
								if(System.IO.File.Exists(m_data.BackgroundFile))
								{
									System.IO.FileInfo fileInfo = new System.IO.FileInfo(m_data.BackgroundFile);

									openFileDialog.InitialDirectory = fileInfo.DirectoryName;
									openFileDialog.FileName = fileInfo.Name;
								}
							}
						}

						// Show the dialog
						if(openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
						{
							// We didn't have data
							if(m_data == null)
							{
								m_data = new DayBackgroundData();
							}

							// No matter what, if we get here it was a picture
							m_data.BackgroundType = BackgroundTypeEnum.Picture;
							// The chosen path is stored in BackgroundURL and BackgroundFile is
							// emptied. When Paint finds no file at BackgroundFile, it passes
							// m_data to the Download call before reading the cache by that path.
							m_data.BackgroundFile = "";
							m_data.BackgroundURL = openFileDialog.FileNames[iIndex];
							m_data.BackgroundColorRGB = 0;								
						
							this.Refresh();

							if(ValueChanged != null)
							{
								ValueChanged(this, null);
							}
						}

					}
					
				}
				catch(Exception ex)
				{
					ErrorHandler.StackError(ex);
					throw ex;
				}

			}

			private void SelectDayImageURL()
			{
				try
				{
					// The search form supplies a whole DayBackground object, which replaces m_data
					// instead of editing it.
					FormImageSearch form = new FormImageSearch();
					
					
					if(form.ShowDialog(this) == DialogResult.OK)
					{

						m_data = form.DayBackground;

						this.Refresh();

						if(ValueChanged != null)
						{
							ValueChanged(this, null);
						}
					}
				}
				catch(Exception ex)
				{
					ErrorHandler.StackError(ex);
					throw;
				}
			}

			

			private void ClearDayBackground()
			{
				try
				{
					// Null data makes Paint show the click label again.
					m_data = null;
					this.Refresh();
	
					if(ValueChanged != null)
					{
						ValueChanged(this, null);
					}
				}
				catch(Exception ex)
				{
					ErrorHandler.DisplayError(ex);
					throw ex;
				}

			}
			private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
			{
	
				try
				{
					// Keys match the ButtonTool keys from InitializeComponent, and an unknown key
					// does nothing. An exception from any selection method ends here and is
					// displayed, not passed on.
					switch(e.Tool.Key)
					{
						case "Color":
							SelectDayColor();
							break;
						case "Picture":
							SelectDayPicture();
							break;
						case "Image URL":
							SelectDayImageURL();
							break;
						case "Clear":
							ClearDayBackground();							
							break;
						default:
							break;
					}
				}
				catch(Exception ex)
				{
					ErrorHandler.DisplayError(ex);
				}
			}


		#region Events

		private void ControlDayBackground_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				Rectangle rectDraw = new Rectangle(this.ClientRectangle.Left,this.ClientRectangle.Top,this.ClientRectangle.Width,this.ClientRectangle.Height);
				
				
				// If we don't have data show the click label
				if(m_data != null)
				{
					ultraLabelClick.Visible = false;
					
					// The white fill stays visible when no image comes back from the cache.
					e.Graphics.FillRectangle(Brushes.White, rectDraw);					
										
					if( (m_data.BackgroundType == BackgroundTypeEnum.Picture) || (m_data.BackgroundType == BackgroundTypeEnum.Image))					
					{
						
						// First see if the file is still there						
						if(System.IO.File.Exists(m_data.BackgroundFile) == false)
						{
							// After Download, the image is looked up in ImageCache by
							// BackgroundFile.
							Utilities.MainForm.DayBackground.Download(m_data);
						}											
						
						// Get from cache						
						Image image = ImageCache.GetImage(m_data.BackgroundFile);

						// See if we got the image
						if(image != null)
						{							
							// Create the source rectangle
							Rectangle rectDest = new Rectangle(0,0,1,1);

							// The source rectangle is cut to the control's height/width ratio and
							// centered. For example, a 185x185 control gives ratio 1; with a
							// 400x300 image, iNewHeight is 400 and iStartY is -50, so the else
							// branch yields a width of 300 and a start x of 50, giving
							// (50,0,300,300), a centered square.
							double dRatio = ((double)rectDraw.Height) / ((double)rectDraw.Width);

							// SEE IF THE CONTROL IS WIDER THAN IT IS TALL
							if(dRatio <= 1)
							{
								// CREATE THE RECTANGLE BASED ON WIDTH 
								int iNewHeight = Convert.ToInt32(dRatio * image.Width);
								int iStartY = Convert.ToInt32((image.Height - iNewHeight) / 2d);

								// A negative start means the image is too short for a full-width
								// crop, so its width is cropped instead.
								if(iStartY >= 0)
								{
									rectDest = new Rectangle(0, iStartY,image.Width,iNewHeight);
								}
								else
								{
									int iNewWidth = Convert.ToInt32(image.Height / dRatio);
									int iStartX = Convert.ToInt32((image.Width - iNewWidth) / 2d );
									rectDest = new Rectangle(iStartX, 0, iNewWidth, image.Height);
									
								}
								
							}
							else
							{
								// For a control taller than it is wide, the width is cropped
								// first. For example, a 100x200 control gives ratio 2; with a
								// 400x300 image this yields a width of 150 and a start x of 125,
								// giving (125,0,150,300).
								int iNewWidth = Convert.ToInt32(image.Height / dRatio);
								int iStartX = Convert.ToInt32((image.Width - iNewWidth) / 2d );

								rectDest = new Rectangle(iStartX, 0, iNewWidth, image.Height);

								// The image is too narrow for that crop, so it falls back to
								// cropping the height.
								if(iStartX < 0)
								{
									int iNewHeight = Convert.ToInt32(dRatio * image.Width);
									int iStartY = Convert.ToInt32((image.Height - iNewHeight) / 2d);
									rectDest = new Rectangle(0, iStartY, image.Width, iNewHeight);

								}

							}

						
							// The source rectangle is stretched into the whole client area. Its
							// ratio matches the control's, so only rounding distorts the image.
							e.Graphics.DrawImage(image, rectDraw,rectDest, GraphicsUnit.Pixel);

						}

					}

					// IF WE WERE A COLOR
					else if(m_data.BackgroundType == BackgroundTypeEnum.Color)
					{
						// A new brush is created and disposed on each paint.
						using (SolidBrush brush = new SolidBrush(Color.FromArgb(m_data.BackgroundColorRGB)))
						{
							e.Graphics.FillRectangle(brush, rectDraw);
						}
					}
				}
				else
				{					
					// The label covers almost the whole control (179x179 in 185x185), and its own
					// click opens the same popup.
					ultraLabelClick.Visible = true;
					
				}

				
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ControlDayBackground_Click(object sender, System.EventArgs e)
		{
			try
			{
				// "ContextMenu" is the key of the PopupMenuTool registered in InitializeComponent.
				ultraToolbarsManager.ShowPopup("ContextMenu");
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraLabelClick_Click(object sender, System.EventArgs e)
		{
			try
			{
				ultraToolbarsManager.ShowPopup("ContextMenu");
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		#endregion
		#endregion
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			try
			{
				
				// Detaches the four handlers that InitializeComponent attached; any exception
				// while detaching is ignored.
				this.ultraLabelClick.Click -= new System.EventHandler(this.ultraLabelClick_Click);
				this.ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
				this.Click -= new System.EventHandler(this.ControlDayBackground_Click);
				this.Paint -= new System.Windows.Forms.PaintEventHandler(this.ControlDayBackground_Paint);
				
				
			}
			catch
			{
			}

			if( disposing )
			{
				if(components != null)
				{
					// The toolbars manager was created with this container, so it is disposed
					// here.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion		

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDayBackground_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDayBackground_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDayBackground_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDayBackground_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraLabel ultraLabelClick;		

		/// <summary>
		/// The popup holds its own ButtonTool instances with the same keys as the root tools.
		/// ToolClick therefore receives those keys, and InitializeStrings reaches the tools through
		/// Tools[key]. The captions set here are replaced by InitializeStrings once SR is
		/// initialized.
		/// </summary>
		private void InitializeComponent()
		{
			
			this.components = new System.ComponentModel.Container();

			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolColor = new Infragistics.Win.UltraWinToolbars.ButtonTool("Color");
			Infragistics.Win.Appearance appearanceColor = new Infragistics.Win.Appearance();
			
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPicture = new Infragistics.Win.UltraWinToolbars.ButtonTool("Picture");
			Infragistics.Win.Appearance appearancePicture = new Infragistics.Win.Appearance();
			
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			Infragistics.Win.Appearance appearanceClear = new Infragistics.Win.Appearance();
			
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolContextMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolColorPopup = new Infragistics.Win.UltraWinToolbars.ButtonTool("Color");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPicturePopup = new Infragistics.Win.UltraWinToolbars.ButtonTool("Picture");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClearPopup = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");

			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolImageURLPopup = new Infragistics.Win.UltraWinToolbars.ButtonTool("Image URL");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolImageURL = new Infragistics.Win.UltraWinToolbars.ButtonTool("Image URL");
			Infragistics.Win.Appearance appearanceDayBackgroundImageURL = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceUltraLabelClickAppearance = new Infragistics.Win.Appearance();
			this._ControlDayBackground_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ControlDayBackground_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlDayBackground_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraLabelClick = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// _ControlDayBackground_Toolbars_Dock_Area_Left
			// 
			this._ControlDayBackground_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlDayBackground_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
			this._ControlDayBackground_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ControlDayBackground_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlDayBackground_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._ControlDayBackground_Toolbars_Dock_Area_Left.Name = "_ControlDayBackground_Toolbars_Dock_Area_Left";
			this._ControlDayBackground_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 160);
			this._ControlDayBackground_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			


			appearanceColor.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.daybackground_color;

			
			buttonToolColor.SharedPropsInternal.AppearancesSmall.Appearance = appearanceColor;
			buttonToolColor.SharedPropsInternal.Caption = "Color";


			appearancePicture.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.daybackground_picture;

			buttonToolPicture.SharedPropsInternal.AppearancesSmall.Appearance = appearancePicture;
			buttonToolPicture.SharedPropsInternal.Caption = "Picture";

			
			appearanceClear.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.daybackground_clear;

			buttonToolClear.SharedPropsInternal.AppearancesSmall.Appearance = appearanceClear;
			buttonToolClear.SharedPropsInternal.Caption = "Clear";
			
			popupMenuToolContextMenu.SharedPropsInternal.Caption = "ContextMenu";
			buttonToolClearPopup.InstanceProps.IsFirstInGroup = true;
			popupMenuToolContextMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolColorPopup,
            buttonToolPicturePopup,
            buttonToolImageURLPopup,
            buttonToolClearPopup});

			appearanceDayBackgroundImageURL.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.daybackground_gallery;

			buttonToolImageURL.SharedPropsInternal.AppearancesSmall.Appearance = appearanceDayBackgroundImageURL;
			buttonToolImageURL.SharedPropsInternal.Caption = "Image URL";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolColor,
            buttonToolPicture,
			buttonToolClear,
            popupMenuToolContextMenu,
			buttonToolImageURL
			});
			
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			// 
			// _ControlDayBackground_Toolbars_Dock_Area_Right
			// 
			this._ControlDayBackground_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlDayBackground_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
			this._ControlDayBackground_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ControlDayBackground_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlDayBackground_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(185, 25);
			this._ControlDayBackground_Toolbars_Dock_Area_Right.Name = "_ControlDayBackground_Toolbars_Dock_Area_Right";
			this._ControlDayBackground_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 160);
			this._ControlDayBackground_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ControlDayBackground_Toolbars_Dock_Area_Top
			// 
			this._ControlDayBackground_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlDayBackground_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
			this._ControlDayBackground_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ControlDayBackground_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlDayBackground_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ControlDayBackground_Toolbars_Dock_Area_Top.Name = "_ControlDayBackground_Toolbars_Dock_Area_Top";
			this._ControlDayBackground_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(185, 25);
			this._ControlDayBackground_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ControlDayBackground_Toolbars_Dock_Area_Bottom
			// 
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 185);
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.Name = "_ControlDayBackground_Toolbars_Dock_Area_Bottom";
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(185, 0);
			this._ControlDayBackground_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// ultraLabelClick
			// 
			appearanceUltraLabelClickAppearance.BackColor = System.Drawing.Color.Transparent;
			appearanceUltraLabelClickAppearance.FontData.SizeInPoints = 14F;
			appearanceUltraLabelClickAppearance.ForeColor = System.Drawing.Color.Silver;
			appearanceUltraLabelClickAppearance.TextHAlignAsString = "Center";
			appearanceUltraLabelClickAppearance.TextVAlignAsString = "Middle";
			this.ultraLabelClick.Appearance = appearanceUltraLabelClickAppearance;
			this.ultraLabelClick.Location = new System.Drawing.Point(6, 3);
			this.ultraLabelClick.Name = "ultraLabelClick";
			this.ultraLabelClick.Size = new System.Drawing.Size(179, 179);
			this.ultraLabelClick.TabIndex = 4;
			this.ultraLabelClick.UseAppStyling = false;
			this.ultraLabelClick.Click += new System.EventHandler(this.ultraLabelClick_Click);

			// 
			// ControlDayBackground
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;

			this.BackgroundImage = global::Pribedex.Applications.Selmezo.Properties.Resources.daybackground_click;

			this.Controls.Add(this.ultraLabelClick);
			this.Controls.Add(this._ControlDayBackground_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ControlDayBackground_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ControlDayBackground_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ControlDayBackground_Toolbars_Dock_Area_Bottom);
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "ControlDayBackground";
			this.Size = new System.Drawing.Size(185, 185);
			this.Click += new System.EventHandler(this.ControlDayBackground_Click);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlDayBackground_Paint);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Events

		/// <summary>
		/// Raised with null EventArgs after a selection, a clear, or a changed BackgroundData
		/// assignment. Listeners read BackgroundData to get the new value.
		/// </summary>
		public event EventHandler ValueChanged;


		#endregion
	}
	
	
}
