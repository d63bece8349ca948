/*
 * Shows linked file and folder paths in an Infragistics list view, with a toolbar and context menu
 * to add, remove, open, copy and paste links and to pick the view style. m_fileNames holds the
 * paths. The Filenames setter, drag and drop, the clipboard and the file and folder dialogs all
 * change that list and then call RefreshFiles, which brings the view items, keyed by path, in line
 * with it. After the setter has run once, user changes raise Changed. Most private helpers hand
 * errors to ErrorHandler.StackError and rethrow them, and the event handlers that call those
 * helpers catch and display the errors.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Appearance = Infragistics.Win.Appearance;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Tool states depend on three things that different methods set: whether the list is empty
	/// (RefreshFiles), what is selected (ItemSelectionChanged and BeforeToolDropdown) and
	/// m_readOnly (ReadOnly). Whichever of them ran last decides what a tool shows.
	/// </summary>
	public class ControlFileList : LocalizableControl
	{
		/// <summary>
		/// Source of truth for the links. List items are keyed by these exact path strings, so an
		/// item and its path stay paired.
		/// </summary>
		private List<string> m_fileNames = new List<string>();
		/// <summary>
		/// Owns the toolbars manager, which is created with it, so disposing components disposes
		/// the manager as well.
		/// </summary>
		private IContainer components;
		private UltraGroupBox ultraGroupBoxMain;
		private UltraTabPageControl ultraTabPageControl3;
		private UltraTabPageControl ultraTabPageControl4;
		private UltraTabPageControl ultraTabPageControl5;
		private Panel panel8;
		private Panel panel9;
		private Panel panel10;
		private Panel panel11;
		private Panel panel12;
		private Panel panel13;
		private Panel panel14;
		private Panel panel15;
		private Panel panel16;
		private Panel panel17;
		private Panel panel18;
		private Panel panel20;
		/// <summary>
		/// Each item's Key is a path string from m_fileNames and its Tag is the FileInfo or
		/// DirectoryInfo built for it. SetAppearance picks the image from the Tag, while removing,
		/// opening and copying all read the Key.
		/// </summary>
		private UltraListView ultraListViewFiles;
		private UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Tools are found by string key. The toolbar, the context menu and both View menus show
		/// instances of the same tools, so setting SharedProps on a key changes every instance at
		/// once.
		/// </summary>
		private UltraToolbarsManager ultraToolbarsManagerFiles;
		private FileSystemSupport m_fileSystemSupport;
		private Dictionary<string, AppearanceBase> m_cachedAppearances;
		private bool m_initialized;
		/// <summary>
		/// Read by RefreshFiles, the Delete key handler, ItemSelectionChanged and
		/// BeforeToolDropdown, so the Remove tool stays disabled after any of them runs while this
		/// is true.
		/// </summary>
		private bool m_readOnly;

		/// <summary>
		/// Returns the list itself, not a copy. Adding or removing through it changes the stored
		/// links without refreshing the view or raising Changed, and the view catches up at the
		/// next RefreshFiles.
		/// </summary>
		public List<string> Filenames
		{
			get
			{
				return m_fileNames;
			}
			// Copies the given paths in order, duplicates included. For a duplicate, RefreshFiles
			// finds the item already made for the first copy and adds no second one, so the view
			// shows one item for both. A null value throws in the loop after the old links are
			// cleared, and m_initialized stays false.
			set
			{
				// Cleared while the list is replaced from outside and set again only at the end,
				// so loading links from code never raises Changed. Changed also stays silent until
				// this setter has run once.
				m_initialized = false;
				m_fileNames.Clear();
				foreach (string file in value)
				{
					m_fileNames.Add(file);
				}
				// RefreshLinks clears the view first, so every item is rebuilt and picks its icon
				// size from the current view.
				RefreshLinks();
				m_initialized = true;
			}
		}

		public event EventHandler Changed;

		public FileSystemSupport FileSystemSupport
		{
			get
			{
				// Created on first use and disposed together with this control.
				if (m_fileSystemSupport == null)
				{
					m_fileSystemSupport = new FileSystemSupport();
				}
				return m_fileSystemSupport;
			}
		}

		public bool ReadOnly
		{
			// Write-only. It covers only the editing tools; Open, Copy and Paste stay usable.
			set
			{
				// Add File and Add Folder are enabled or disabled only here. Remove is set again
				// from m_readOnly by later refreshes and menu openings.
				m_readOnly = value;
				ultraToolbarsManagerFiles.Tools["Add File"].SharedProps.Enabled = !value;
				ultraToolbarsManagerFiles.Tools["Add Folder"].SharedProps.Enabled = !value;
				ultraToolbarsManagerFiles.Tools["Remove"].SharedProps.Enabled = !value;
			}
		}

		public ControlFileList()
		{
			// InitializeComponent must run first, because the calls after it reach into the list
			// view and tools it creates.
			InitializeComponent();
			InitializeStrings();
			// The saved view is applied before any items exist, so the first items already get the
			// matching icon size.
			ultraListViewFiles.View = ProgramSettings.FileLinkViewType;
			// Checks the toolbar button that matches the saved view, so the option set shows the
			// view in use. Any other saved style leaves the designer's default check in place.
			switch (ProgramSettings.FileLinkViewType)
			{
				case UltraListViewStyle.Details:
					((StateButtonTool)ultraToolbarsManagerFiles.Tools["Details"]).Checked = true;
					break;

				case UltraListViewStyle.Icons:
					((StateButtonTool)ultraToolbarsManagerFiles.Tools["Icons"]).Checked = true;
					break;

				case UltraListViewStyle.List:
					((StateButtonTool)ultraToolbarsManagerFiles.Tools["List"]).Checked = true;
					break;

				case UltraListViewStyle.Thumbnails:
					((StateButtonTool)ultraToolbarsManagerFiles.Tools["Thumbnails"]).Checked = true;
					break;

				case UltraListViewStyle.Tiles:
					((StateButtonTool)ultraToolbarsManagerFiles.Tools["Tiles"]).Checked = true;
					break;
			}
		}

		/// <summary>
		/// When SR is not initialized, the English captions from InitializeComponent stay. A
		/// caption set through SharedProps renames that tool on the toolbar and in the menus alike.
		/// </summary>
		protected override void InitializeStrings()
		{
			if (SR.IsInitialized)
			{
				ultraListViewFiles.SubItemColumns["Path"].Text = SR.GetString("PATH");
				ultraListViewFiles.SubItemColumns["Size"].Text = SR.GetString("SIZE");
				ultraListViewFiles.SubItemColumns["Date Modified"].Text = SR.GetString("DATE_MODIFIED");
				ultraListViewFiles.SubItemColumns["Type"].Text = SR.GetString("TYPE");
				ultraListViewFiles.MainColumn.Text = SR.GetString("NAME");

				ultraToolbarsManagerFiles.Tools["Add File"].SharedProps.Caption = SR.GetString("ADD_FILE");
				ultraToolbarsManagerFiles.Tools["Add Folder"].SharedProps.Caption = SR.GetString("ADD_FOLDER");
				ultraToolbarsManagerFiles.Tools["Remove"].SharedProps.Caption = SR.GetString("REMOVE");
				ultraToolbarsManagerFiles.Tools["Open"].SharedProps.Caption = SR.GetString("OPEN");
				ultraToolbarsManagerFiles.Tools["Copy"].SharedProps.Caption = SR.GetString("COPY");
				ultraToolbarsManagerFiles.Tools["Paste"].SharedProps.Caption = SR.GetString("PASTE");

				ultraToolbarsManagerFiles.Tools["View"].SharedProps.Caption = SR.GetString("VIEW");
				ultraToolbarsManagerFiles.Tools["Details"].SharedProps.Caption = SR.GetString("DETAILS");
				ultraToolbarsManagerFiles.Tools["List"].SharedProps.Caption = SR.GetString("LIST");
				ultraToolbarsManagerFiles.Tools["Icons"].SharedProps.Caption = SR.GetString("ICONS");
				ultraToolbarsManagerFiles.Tools["Thumbnails"].SharedProps.Caption = SR.GetString("THUMBNAILS");
				ultraToolbarsManagerFiles.Tools["Tiles"].SharedProps.Caption = SR.GetString("TILES");
			}
		}

		/// <summary>
		/// Full rebuild, used by the Filenames setter. RefreshFiles on its own keeps the items
		/// whose paths are still listed.
		/// </summary>
		private void RefreshLinks()
		{
			try
			{
				// Emptying the view first makes RefreshFiles add every path again instead of
				// keeping existing items.
				ultraListViewFiles.Items.Clear();

				RefreshFiles();
			}
			catch (Exception ex)
			{
				// The error is recorded and rethrown, and the event handler at the top of the call
				// chain catches and displays it.
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Brings the view in line with m_fileNames without rebuilding surviving items, so their
		/// Type, Size and date stay as first read. Example: with links [A, B] and items [B, C], the
		/// candidates start as {B, C}. A gets a new item, B leaves the candidates, and C is removed
		/// at the end, leaving items for A and B.
		/// </summary>
		private void RefreshFiles()
		{
			try
			{
				// Every current item starts out as a candidate for removal. Each one whose path is
				// still listed is taken off the candidate list, and whatever is left is removed at
				// the end, so surviving items keep their state.
				List<UltraListViewItem> removeItems = new List<UltraListViewItem>();
				foreach (UltraListViewItem item in ultraListViewFiles.Items)
				{
					removeItems.Add(item);
				}

				// While links exist, Open and Copy are enabled even with nothing selected, and
				// selection changes can narrow them later. With no links, Remove, Open, Copy and
				// the View menu are all disabled.
				if (m_fileNames.Count > 0)
				{
					ultraToolbarsManagerFiles.Tools["Remove"].SharedProps.Enabled = !m_readOnly;
					ultraToolbarsManagerFiles.Tools["Open"].SharedProps.Enabled = true;
					ultraToolbarsManagerFiles.Tools["Copy"].SharedProps.Enabled = true;
					ultraToolbarsManagerFiles.Tools["View"].SharedProps.Enabled = true;

					int i = 0;
					foreach (string path in m_fileNames)
					{
						// Anything that is not an existing directory is treated as a file,
						// including paths that no longer exist.
						if (Directory.Exists(path))
						{
							if (ultraListViewFiles.Items.Exists(path))
							{
								removeItems.Remove(ultraListViewFiles.Items[path]);
							}
							else
							{
								DirectoryInfo directory = new DirectoryInfo(path);
								UltraListViewItem item = ultraListViewFiles.Items.Add(path, directory.Name);
								// For folders the Path column shows the full path. For files it
								// shows only the containing directory.
								item.SubItems["Path"].Value = directory.FullName;
								item.SubItems["Type"].Value = FileSystemSupport.GetFileType(directory.FullName);
								item.SubItems["Date Modified"].Value = directory.LastWriteTime;
								item.SubItems["Size"].Value = "";
								// Tag is set before SetAppearance because SetAppearance picks the
								// folder image from it.
								item.Tag = directory;

								SetAppearance(item);
							}
							i++;
						}
						else
						{
							if (ultraListViewFiles.Items.Exists(path))
							{
								removeItems.Remove(ultraListViewFiles.Items[path]);
							}
							else
							{
								// FileInfo does not need the file to exist, so Name and
								// DirectoryName come from the path text and Exists below chooses
								// the branch.
								FileInfo file = new FileInfo(path);
								UltraListViewItem item = ultraListViewFiles.Items.Add(path, file.Name);
								item.SubItems["Path"].Value = file.DirectoryName;

								// Exists is read once, when the item is made. A file deleted or
								// created later shows its old state until RefreshLinks rebuilds
								// its item.
								if (file.Exists)
								{
									item.SubItems["Type"].Value = FileSystemSupport.GetFileType(file.FullName);
									item.SubItems["Date Modified"].Value = file.LastWriteTime;
									// Rounds up to whole kilobytes. 1,500 bytes gives 1.46, shown
									// as 2 KB; 1 byte gives 1 KB; an empty file gives 0 KB.
									item.SubItems["Size"].Value = (long)Math.Ceiling(file.Length / 1024.0);
								}
								else
								{
									item.SubItems["Type"].Value = SR.GetString("FILE_NOT_FOUND");
									item.SubItems["Date Modified"].Value = SR.GetString("UNKNOWN");
									// Missing files show 0 KB and text in place of a date, so the
									// Date Modified column mixes strings with DateTime values.
									item.SubItems["Size"].Value = 0;
								}
								// A missing file still gets a FileInfo Tag, so SetAppearance
								// handles it by its extension like any other file.
								item.Tag = file;

								SetAppearance(item);
							}
							i++;
						}
					}
				}
				else
				{
					ultraToolbarsManagerFiles.Tools["Remove"].SharedProps.Enabled = false;
					ultraToolbarsManagerFiles.Tools["Open"].SharedProps.Enabled = false;
					ultraToolbarsManagerFiles.Tools["Copy"].SharedProps.Enabled = false;
					ultraToolbarsManagerFiles.Tools["View"].SharedProps.Enabled = false;
				}

				// Items were copied into removeItems at the start because the view collection
				// cannot change while it is being enumerated. Removing them here, after all the
				// loops, avoids that.
				foreach (UltraListViewItem item in removeItems)
				{
					ultraListViewFiles.Items.Remove(item);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Chooses an image from item.Tag, so the Tag must be set before the call. An item whose
		/// Tag is neither FileInfo nor DirectoryInfo gets no image.
		/// </summary>
		private void SetAppearance(UltraListViewItem item)
		{
			FileInfo info = item.Tag as FileInfo;
			IntPtr iconHandle = IntPtr.Zero;
			// The icon size follows the view at the moment the item is added. Details and List use
			// small icons and the other views use large ones.
			IconSize size = (ultraListViewFiles.View == UltraListViewStyle.Details || ultraListViewFiles.View == UltraListViewStyle.List) ? IconSize.Small : IconSize.Large;
			if (info != null)
			{
				try
				{
					string path = info.FullName;
					// Lowercasing makes ".EXE" match the checks below. The cache key is also
					// compared without regard to case, so ".TXT" and ".txt" share an entry.
					string extension = info.Extension.ToLower();
					// Executables and icon files get their own icon. If none can be read, the code
					// falls through to the icon shared by the extension.
					if (extension == ".exe" || extension == ".ico") // special cases - actual icons or executables
					{
						Icon icon = FileSystemSupport.IconFromFile(path, size, out iconHandle);
						Image bitmap = (icon != null) ? icon.ToBitmap() : null;
						if (bitmap != null)
						{
							item.Appearance.Image = bitmap;
							// Returning here still runs the finally block, so a handle obtained
							// for this icon is still passed on.
							return;
						}
					}
					else if (extension.ToLower() == ".bmp" || extension.ToLower() == ".png" || extension.ToLower() == ".jpg") // special cases - static image files
					{
						// Bitmaps, PNGs and JPEGs show their own picture, loaded from disk once
						// for each item.
						using (Bitmap source = new Bitmap(path))
						{
							// Copying lets the using block dispose the Bitmap read from the file,
							// which GDI+ keeps locked while that Bitmap is alive. The copy kept on
							// the item does not hold the file.
							item.Appearance.Image = new Bitmap(source);
						}
						return;
					}

					// Extension icons are cached so that many files of one type share a single
					// Appearance.
					if (m_cachedAppearances == null)
					{
						m_cachedAppearances = new Dictionary<string, AppearanceBase>(StringComparer.InvariantCultureIgnoreCase);
					}
					// The key pairs the extension with the icon size, for example ".txt_Small" or
					// ".txt_Large". It is compared without regard to case.
					string key = string.Format("{0}_{1}", extension, size.ToString());
					if (m_cachedAppearances.ContainsKey(key))
					{
						// The cached Appearance object is shared among items rather than copied.
						// It is disposed only in Dispose.
						item.Appearance = m_cachedAppearances[key];
					}
					else
					{
						// A new entry stores its Appearance even when no icon was found and Image
						// is null. Later files with that extension reuse the empty Appearance
						// instead of trying again.
						Appearance appearance = new Appearance();
						Icon extensionIcon = FileSystemSupport.IconFromFileExtension(extension, size, out iconHandle);
						appearance.Image = extensionIcon != null ? DrawUtility.IconToBitmap(extensionIcon) : null;
						m_cachedAppearances.Add(key, appearance);
						item.Appearance = appearance;
					}
				}
				finally
				{
					// The native icon handle is passed to FileSystemSupport and not released here.
					if (iconHandle != IntPtr.Zero)
					{
						FileSystemSupport.IconHandles.Add(iconHandle);
					}
				}
			}
			else if (item.Tag is DirectoryInfo)
			{
				// Folders use built-in images and never enter the appearance cache.
				if (size == IconSize.Large)
				{
					item.Appearance.Image = Properties.Resources.Folder_32x32;
				}
				else
				{
					item.Appearance.Image = Properties.Resources.Folder_16x16;
				}
			}
		}

		private void DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
				{
					// Files dropped from the shell are linked, never copied or moved.
					e.Effect = DragDropEffects.Link;
				}
				else if (e.Data.GetDataPresent(typeof(SelectedRowsCollection)))
				{
					e.Effect = DragDropEffects.All;
				}
			}
			catch (Exception ex)
			{
				// Errors here are displayed at once, not rethrown as in the other helpers.
				ErrorHandler.DisplayError(ex);
			}
		}

		private void DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// The FileDrop format is assumed. Any other payload makes the cast or AddFileLink
				// throw, and the handler reports the error.
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				AddFileLink(files);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Adds each path not yet listed, in order, then refreshes. Example: with links [a.txt] and
		/// files [a.txt, b.txt], the links become [a.txt, b.txt] and only b.txt gets a new item.
		/// Changed is raised even when every path was already listed.
		/// </summary>
		private void AddFileLink(string[] files)
		{
			try
			{
				foreach (string path in files)
				{
					// Duplicates are skipped using an exact, case-sensitive string match, so the
					// same path written with different casing is added twice.
					if (!m_fileNames.Contains(path))
					{
						m_fileNames.Add(path);
					}
				}

				RefreshFiles();

				// Changed is raised only after the Filenames setter has run once.
				if (m_initialized && Changed != null)
				{
					// The EventArgs passed is null, so Changed handlers must not read e.
					Changed.Invoke(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Same as the array overload; this one takes the clipboard's file drop list.
		/// </summary>
		private void AddFileLink(StringCollection files)
		{
			try
			{
				foreach (string path in files)
				{
					if (!m_fileNames.Contains(path))
					{
						m_fileNames.Add(path);
					}
				}

				RefreshFiles();

				if (m_initialized && Changed != null)
				{
					Changed.Invoke(this, null);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Cancelling the dialog adds nothing and raises nothing. With OK, all selected files go
		/// through the array overload together.
		/// </summary>
		private void AddFileLink()
		{
			try
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = SR.GetString("ALL_FILES") + " (*.*)|*.*";
				dialog.InitialDirectory = "MyDocuments";
				dialog.Multiselect = true;
				dialog.RestoreDirectory = true;
				dialog.Title = SR.GetString("ATTACH_A_FILE_LINK");
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					AddFileLink(dialog.FileNames);
				}
				dialog.Dispose();

				UpdateVisibleControls();
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// The chosen folder is wrapped in a one-element array so it gets the same duplicate check,
		/// refresh and Changed as dropped paths.
		/// </summary>
		private void AddFolderLink()
		{
			try
			{
				FolderBrowserDialog dialog = new FolderBrowserDialog();
				dialog.Description = SR.GetString("ATTACH_A_FOLDER_LINK");
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					AddFileLink(new string[] { dialog.SelectedPath });
				}
				dialog.Dispose();

				UpdateVisibleControls();
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		private void RemoveSelectedFileLink()
		{
			try
			{
				if (ultraListViewFiles.SelectedItems.Count > 0)
				{
					// Only Yes removes links. No and Cancel both leave them as they were.
					if (FormMessageBox.Show(this, SR.GetString("REMOVE_FILE_LINK_MESSAGE"), SR.GetString("REMOVE_FILE_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Each item's key is its path, so removing the key from the list drops
						// that link.
						if (m_fileNames.Count > 0)
						{
							foreach (UltraListViewItem item in ultraListViewFiles.SelectedItems)
							{
								// List.Remove drops only the first match. A path listed twice,
								// which the Filenames setter allows, keeps one copy, so its item
								// survives the refresh.
								string path = item.Key;
								if (m_fileNames.Contains(path))
								{
									m_fileNames.Remove(path);
								}
							}
						}

						// The selection is cleared before the refresh so no removed item stays
						// selected.
						ultraListViewFiles.SelectedItems.Clear();

						RefreshFiles();

						if (m_initialized && Changed != null)
						{
							Changed.Invoke(this, null);
						}

						UpdateVisibleControls();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		private void PasteFileLinks()
		{
			try
			{
				// With no file list on the clipboard this is an empty collection, so nothing is
				// added, but the view is still refreshed and Changed is still raised.
				StringCollection files = Clipboard.GetFileDropList();
				AddFileLink(files);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		private void CopySelectedFileLinks()
		{
			try
			{
				List<UltraListViewItem> items = new List<UltraListViewItem>();
				foreach (UltraListViewItem item in ultraListViewFiles.SelectedItems)
				{
					items.Add(item);
				}

				CopyFileLink(items.ToArray());
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		private void CopyFileLink(UltraListViewItem[] items)
		{
			try
			{
				StringCollection fileNames = new StringCollection();
				foreach (UltraListViewItem item in items)
				{
					string path = item.Key;
					// Only paths that still exist go to the clipboard. Each missing one shows its
					// own message, and when none exist the clipboard is left untouched.
					if (File.Exists(path) || Directory.Exists(path))
					{
						fileNames.Add(path);
					}
					else
					{
						FormMessageBox.Show(this, SR.GetString("LINKED_FILE_NOT_FOUND_MESSAGE"), SR.GetString("FILE_NOT_FOUND"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				if (fileNames.Count > 0)
				{
					// Setting the drop list replaces whatever the clipboard held before.
					Clipboard.SetFileDropList(fileNames);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		private void OpenSelectedFileLinks()
		{
			try
			{
				List<UltraListViewItem> items = new List<UltraListViewItem>();
				foreach (UltraListViewItem item in ultraListViewFiles.SelectedItems)
				{
					items.Add(item);
				}

				OpenFileLink(items.ToArray());
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Items are opened one at a time. If Process.Start throws for one item, the rest are not
		/// opened and the error goes up to the calling handler.
		/// </summary>
		private void OpenFileLink(UltraListViewItem[] items)
		{
			try
			{
				foreach (UltraListViewItem item in items)
				{
					string path = item.Key;
					if (File.Exists(path) || Directory.Exists(path))
					{
						// The shell opens the path, spaces and all, with the associated program or
						// Explorer.
						Process.Start(path);
					}
					else
					{
						FormMessageBox.Show(this, SR.GetString("LINKED_FILE_NOT_FOUND_MESSAGE"), SR.GetString("FILE_NOT_FOUND"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		private void UpdateVisibleControls()
		{
			return;
		}

		private void ultraListViewFiles_DragEnter(object sender, DragEventArgs e)
		{
			// Each event handler catches and displays errors, because the helpers rethrow them.
			try { DragEnter(sender, e); }
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}

		private void ultraListViewFiles_DragDrop(object sender, DragEventArgs e)
		{
			try { DragDrop(sender, e); }
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}

		private void ultraExplorerBar_DragEnter(object sender, DragEventArgs e)
		{
			try { DragEnter(sender, e); }
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}

		private void ultraExplorerBar_DragDrop(object sender, DragEventArgs e)
		{
			try { DragDrop(sender, e); }
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}

		private void ultraListViewFiles_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
		{
			// A double-click opens just the clicked item, whatever else is selected.
			try { OpenFileLink(new UltraListViewItem[] { e.Item }); }
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}

		/// <summary>
		/// Delete calls RemoveSelectedFileLink directly, not through the Remove tool, so the
		/// read-only check has to be made here. Enter opens every selected item.
		/// </summary>
		private void ultraListViewFiles_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Delete)
				{
					if (!m_readOnly)
					{
						RemoveSelectedFileLink();
					}
				}
				else if (e.KeyCode == Keys.Enter)
				{
					OpenSelectedFileLinks();
				}
			}
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}

		/// <summary>
		/// The tool's key decides the action. A view tool applies the style and saves it to
		/// ProgramSettings, so the next ControlFileList starts in that style. Items already shown
		/// keep the icon fetched at the size chosen when they were added, so switching from Details
		/// to Icons does not refetch their icons until the items are rebuilt.
		/// </summary>
		private void ultraToolbarsManagerFiles_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				switch (e.Tool.Key)
				{
					case "Icons":
						ultraListViewFiles.View = UltraListViewStyle.Icons;
						ProgramSettings.FileLinkViewType = UltraListViewStyle.Icons;
						break;
					case "List":
						ultraListViewFiles.View = UltraListViewStyle.List;
						ProgramSettings.FileLinkViewType = UltraListViewStyle.List;
						break;
					case "Details":
						ultraListViewFiles.View = UltraListViewStyle.Details;
						ProgramSettings.FileLinkViewType = UltraListViewStyle.Details;
						break;
					case "Tiles":
						ultraListViewFiles.View = UltraListViewStyle.Tiles;
						ProgramSettings.FileLinkViewType = UltraListViewStyle.Tiles;
						break;
					case "Thumbnails":
						ultraListViewFiles.View = UltraListViewStyle.Thumbnails;
						ProgramSettings.FileLinkViewType = UltraListViewStyle.Thumbnails;
						break;
					case "Add File":
						AddFileLink();
						break;
					case "Add Folder":
						AddFolderLink();
						break;
					case "Remove":
						RemoveSelectedFileLink();
						break;
					case "Open":
						OpenSelectedFileLinks();
						break;
					case "Copy":
						CopySelectedFileLinks();
						break;
					case "Paste":
						PasteFileLinks();
						break;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraListViewFiles_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
		{
			try
			{
				// In read-only mode the buttons keep the state set by ReadOnly and RefreshFiles.
				if (!m_readOnly)
				{
					ultraToolbarsManagerFiles.Tools["Remove"].SharedProps.Enabled = (ultraListViewFiles.SelectedItems.Count > 0);
					ultraToolbarsManagerFiles.Tools["Open"].SharedProps.Enabled = (ultraListViewFiles.SelectedItems.Count > 0);
					ultraToolbarsManagerFiles.Tools["Copy"].SharedProps.Enabled = (ultraListViewFiles.SelectedItems.Count > 0);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraListViewFiles_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				Point point = new Point(e.X, e.Y);
				UltraListViewItem item = ((UltraListView)sender).ItemFromPoint(point, true);
				if (e.Button == MouseButtons.Right)
				{
					if (item != null)
					{
						// Right-clicking inside an existing multi-selection keeps it, so the
						// context menu acts on all selected items. Right-clicking an unselected
						// item selects only that item.
						if (!ultraListViewFiles.SelectedItems.Exists(item.Key))
						{
							ultraListViewFiles.SelectedItems.Clear();
							ultraListViewFiles.SelectedItems.Add(item);
							item.Activate();
						}
					}
				}
				else if (e.Button == MouseButtons.Left)
				{
					// A left click on empty space clears the selection.
					if (item == null)
					{
						ultraListViewFiles.SelectedItems.Clear();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void controlDetails_DragEnter(object sender, DragEventArgs e)
		{
		}

		private void controlDetails_DragDrop(object sender, DragEventArgs e)
		{
		}

		private void ultraTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			try { UpdateVisibleControls(); }
			catch (Exception ex) { ErrorHandler.DisplayError(ex); }
		}

		private void ultraToolbarsManagerFiles_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			try
			{
				ButtonTool _ButtonTool_;

				// Tool states are recalculated just before a menu opens. Paste is enabled only
				// when the clipboard holds files.
				_ButtonTool_ = (ButtonTool)ultraToolbarsManagerFiles.Tools["Remove"];
				_ButtonTool_.SharedProps.Enabled = !m_readOnly && (ultraListViewFiles.SelectedItems.Count > 0);

				_ButtonTool_ = (ButtonTool)ultraToolbarsManagerFiles.Tools["Open"];
				_ButtonTool_.SharedProps.Enabled = (ultraListViewFiles.SelectedItems.Count > 0);

				_ButtonTool_ = (ButtonTool)ultraToolbarsManagerFiles.Tools["Copy"];
				_ButtonTool_.SharedProps.Enabled = (ultraListViewFiles.SelectedItems.Count > 0);

				_ButtonTool_ = (ButtonTool)ultraToolbarsManagerFiles.Tools["Paste"];
				_ButtonTool_.SharedProps.Enabled = Clipboard.ContainsFileDropList();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Handlers are detached before disposal. Failures here are swallowed so the
				// remaining cleanup still runs.
				this.ultraListViewFiles.ItemDoubleClick -= new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ultraListViewFiles_ItemDoubleClick);
				this.ultraListViewFiles.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewFiles_ItemSelectionChanged);
				this.ultraListViewFiles.DragDrop -= new System.Windows.Forms.DragEventHandler(this.ultraListViewFiles_DragDrop);
				this.ultraListViewFiles.DragEnter -= new System.Windows.Forms.DragEventHandler(this.ultraListViewFiles_DragEnter);
				this.ultraListViewFiles.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraListViewFiles_KeyDown);
				this.ultraListViewFiles.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraListViewFiles_MouseDown);
				this.ultraToolbarsManagerFiles.BeforeToolDropdown -= new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManagerFiles_BeforeToolDropdown);
				this.ultraToolbarsManagerFiles.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManagerFiles_ToolClick);
			}
			catch { }

			// The components container, and with it the toolbars manager, is disposed only when
			// disposing is true. m_fileSystemSupport and the cached Appearances are disposed
			// either way.
			if (disposing && components != null) components.Dispose();
			if(m_fileSystemSupport != null) m_fileSystemSupport.Dispose();
			if (m_cachedAppearances != null)
			{
				// The cached Appearances are disposed here because items share them and do not own
				// them.
				foreach (string key in m_cachedAppearances.Keys)
				{
					m_cachedAppearances[key].Dispose();
				}
				// Clearing the cache means a second Dispose call finds no Appearances to dispose
				// again.
				m_cachedAppearances.Clear();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the list view with four sub-item columns whose keys RefreshFiles and
		/// InitializeStrings use, plus the tools, their images, the toolbar and the context menu.
		/// Size is typed long with a KB format, and Date Modified is typed DateTime with the "g"
		/// format. The five view tools share the "View Type" option set with AllowAllUp off, so one
		/// of them always stays checked. Icons is checked here, and the constructor then checks the
		/// saved view.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			Appearance appearance210 = new Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn7 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Path");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn8 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Size");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn9 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Date Modified");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn10 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Type");
			Appearance appearance218 = new Appearance();
			Appearance appearance217 = new Appearance();
			Appearance appearance216 = new Appearance();
			OptionSet optionSet10 = new OptionSet("View Type");
			UltraToolbar ultraToolbar33 = new UltraToolbar("Main");
			ButtonTool buttonTool31 = new ButtonTool("Add File");
			ButtonTool buttonTool35 = new ButtonTool("Add Folder");
			ButtonTool buttonTool33 = new ButtonTool("Open");
			ButtonTool buttonTool36 = new ButtonTool("Remove");
			PopupMenuTool popupMenuToolViewMain = new PopupMenuTool("View");
			ButtonTool buttonTool94 = new ButtonTool("Add File");
			Appearance appearance223 = new Appearance();
			ButtonTool buttonTool98 = new ButtonTool("Remove");
			Appearance appearance224 = new Appearance();
			ButtonTool buttonTool96 = new ButtonTool("Open");
			Appearance appearance225 = new Appearance();
			PopupMenuTool popupMenuToolContextMenuMainViewMenu = new PopupMenuTool("View");
			Appearance appearance226 = new Appearance();
			StateButtonTool buttonTool29 = new StateButtonTool("Details", "View Type");
			StateButtonTool buttonTool32 = new StateButtonTool("List", "View Type");
			StateButtonTool buttonTool34 = new StateButtonTool("Icons", "View Type");
			StateButtonTool buttonTool37 = new StateButtonTool("Tiles", "View Type");
			StateButtonTool stateButtonToolThumbnails = new StateButtonTool("Thumbnails", "View Type");
			StateButtonTool stateButtonToolListContextMenuMainViewMenu = new StateButtonTool("List", "View Type");
			StateButtonTool stateButtonToolDetailsContextMenuMainViewMenu = new StateButtonTool("Details", "View Type");
			StateButtonTool stateButtonToolIconsContextMenuMainViewMenu = new StateButtonTool("Icons", "View Type");
			StateButtonTool stateButtonToolThumbnailsContextMenuMainViewMenu = new StateButtonTool("Thumbnails", "View Type");
			StateButtonTool stateButtonTool13 = new StateButtonTool("Tiles", "View Type");
			PopupMenuTool popupMenuToolContextMenuMain = new PopupMenuTool("Context Menu");
			ButtonTool buttonTool22 = new ButtonTool("Add File");
			ButtonTool buttonTool26 = new ButtonTool("Add Folder");
			ButtonTool buttonTool27 = new ButtonTool("Remove");
			ButtonTool buttonTool24 = new ButtonTool("Open");
			ButtonTool buttonTool23 = new ButtonTool("Copy");
			ButtonTool buttonTool25 = new ButtonTool("Paste");
			PopupMenuTool popupMenuToolViewContextMenu = new PopupMenuTool("View");
			ButtonTool buttonTool28 = new ButtonTool("Add Folder");
			Appearance appearance221 = new Appearance();
			ButtonTool buttonTool21 = new ButtonTool("Copy");
			Appearance appearance220 = new Appearance();
			ButtonTool buttonTool30 = new ButtonTool("Paste");
			Appearance appearance222 = new Appearance();
			this.ultraListViewFiles = new UltraListView();
			this.ultraTabPageControl3 = new UltraTabPageControl();
			this.panel8 = new Panel();
			this.panel9 = new Panel();
			this.panel10 = new Panel();
			this.panel11 = new Panel();
			this.ultraTabPageControl4 = new UltraTabPageControl();
			this.panel12 = new Panel();
			this.panel13 = new Panel();
			this.panel14 = new Panel();
			this.panel15 = new Panel();
			this.ultraTabPageControl5 = new UltraTabPageControl();
			this.panel16 = new Panel();
			this.panel17 = new Panel();
			this.panel18 = new Panel();
			this.panel20 = new Panel();
			this.ultraGroupBoxMain = new UltraGroupBox();
			this._ControlFileList_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			this.ultraToolbarsManagerFiles = new UltraToolbarsManager(this.components);
			this._ControlFileList_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			this._ControlFileList_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			this._ControlFileList_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			((ISupportInitialize)(this.ultraListViewFiles)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((ISupportInitialize)(this.ultraToolbarsManagerFiles)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraListViewFiles
			// 

			this.ultraListViewFiles.AllowDrop = true;
			appearance210.BackColor = Color.Transparent;
			appearance210.BackColor2 = Color.Transparent;
			this.ultraListViewFiles.Appearance = appearance210;
			this.ultraListViewFiles.BorderStyle = UIElementBorderStyle.None;
			this.ultraToolbarsManagerFiles.SetContextMenuUltra(this.ultraListViewFiles, "Context Menu");
			this.ultraListViewFiles.Dock = DockStyle.Fill;
			this.ultraListViewFiles.ItemSettings.LassoSelectMode = Infragistics.Win.UltraWinListView.LassoSelectMode.None;
			this.ultraListViewFiles.Location = new System.Drawing.Point(1, 0);
			this.ultraListViewFiles.MainColumn.Text = "Name";
			this.ultraListViewFiles.MainColumn.VisiblePositionInDetailsView = 0;
			this.ultraListViewFiles.Name = "ultraListViewFiles";
			this.ultraListViewFiles.Size = new System.Drawing.Size(698, 217);
			ultraListViewSubItemColumn7.DataType = typeof(string);
			ultraListViewSubItemColumn7.Key = "Path";
			ultraListViewSubItemColumn7.VisiblePositionInDetailsView = 1;
			ultraListViewSubItemColumn8.DataType = typeof(long);
			ultraListViewSubItemColumn8.Format = "#,###,##0 KB";
			ultraListViewSubItemColumn8.Key = "Size";
			ultraListViewSubItemColumn8.VisiblePositionInDetailsView = 4;
			ultraListViewSubItemColumn9.DataType = typeof(DateTime);
			ultraListViewSubItemColumn9.Format = "g";
			ultraListViewSubItemColumn9.Key = "Date Modified";
			ultraListViewSubItemColumn9.VisiblePositionInDetailsView = 3;
			ultraListViewSubItemColumn10.DataType = typeof(string);
			ultraListViewSubItemColumn10.Key = "Type";
			ultraListViewSubItemColumn10.VisiblePositionInDetailsView = 2;
			this.ultraListViewFiles.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn7,
            ultraListViewSubItemColumn8,
            ultraListViewSubItemColumn9,
            ultraListViewSubItemColumn10});
			this.ultraListViewFiles.TabIndex = 4;
			appearance218.BackColor = Color.Transparent;
			this.ultraListViewFiles.ViewSettingsDetails.SubItemAppearance = appearance218;
			this.ultraListViewFiles.ViewSettingsThumbnails.ImageSize = new System.Drawing.Size(64, 64);
			appearance217.TextTrimming = TextTrimming.None;
			this.ultraListViewFiles.ViewSettingsTiles.SubItemAppearance = appearance217;
			this.ultraListViewFiles.ViewSettingsTiles.SubItemsVisibleByDefault = true;
			this.ultraListViewFiles.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ultraListViewFiles_ItemDoubleClick);
			this.ultraListViewFiles.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewFiles_ItemSelectionChanged);
			this.ultraListViewFiles.DragDrop += new DragEventHandler(this.ultraListViewFiles_DragDrop);
			this.ultraListViewFiles.DragEnter += new DragEventHandler(this.ultraListViewFiles_DragEnter);
			this.ultraListViewFiles.KeyDown += new KeyEventHandler(this.ultraListViewFiles_KeyDown);
			this.ultraListViewFiles.MouseDown += new MouseEventHandler(this.ultraListViewFiles_MouseDown);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.panel8);
			this.ultraTabPageControl3.Controls.Add(this.panel9);
			this.ultraTabPageControl3.Controls.Add(this.panel10);
			this.ultraTabPageControl3.Controls.Add(this.panel11);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(620, 273);
			// 
			// panel8
			// 
			this.panel8.BackColor = Color.Transparent;
			this.panel8.Dock = DockStyle.Bottom;
			this.panel8.Location = new System.Drawing.Point(8, 267);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(604, 6);
			this.panel8.TabIndex = 25;
			// 
			// panel9
			// 
			this.panel9.BackColor = Color.Transparent;
			this.panel9.Dock = DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(8, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(604, 6);
			this.panel9.TabIndex = 22;
			// 
			// panel10
			// 
			this.panel10.BackColor = Color.Transparent;
			this.panel10.Dock = DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(0, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(8, 273);
			this.panel10.TabIndex = 23;
			// 
			// panel11
			// 
			this.panel11.BackColor = Color.Transparent;
			this.panel11.Dock = DockStyle.Right;
			this.panel11.Location = new System.Drawing.Point(612, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(8, 273);
			this.panel11.TabIndex = 24;
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.panel12);
			this.ultraTabPageControl4.Controls.Add(this.panel13);
			this.ultraTabPageControl4.Controls.Add(this.panel14);
			this.ultraTabPageControl4.Controls.Add(this.panel15);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(75, 1);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(620, 273);
			// 
			// panel12
			// 
			this.panel12.BackColor = Color.Transparent;
			this.panel12.Dock = DockStyle.Bottom;
			this.panel12.Location = new System.Drawing.Point(8, 267);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(604, 6);
			this.panel12.TabIndex = 25;
			// 
			// panel13
			// 
			this.panel13.BackColor = Color.Transparent;
			this.panel13.Dock = DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(8, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(604, 6);
			this.panel13.TabIndex = 22;
			// 
			// panel14
			// 
			this.panel14.BackColor = Color.Transparent;
			this.panel14.Dock = DockStyle.Left;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(8, 273);
			this.panel14.TabIndex = 23;
			// 
			// panel15
			// 
			this.panel15.BackColor = Color.Transparent;
			this.panel15.Dock = DockStyle.Right;
			this.panel15.Location = new System.Drawing.Point(612, 0);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(8, 273);
			this.panel15.TabIndex = 24;
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.panel16);
			this.ultraTabPageControl5.Controls.Add(this.panel17);
			this.ultraTabPageControl5.Controls.Add(this.panel18);
			this.ultraTabPageControl5.Controls.Add(this.panel20);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(620, 273);
			// 
			// panel16
			// 
			this.panel16.BackColor = Color.Transparent;
			this.panel16.Dock = DockStyle.Bottom;
			this.panel16.Location = new System.Drawing.Point(8, 267);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(604, 6);
			this.panel16.TabIndex = 25;
			// 
			// panel17
			// 
			this.panel17.BackColor = Color.Transparent;
			this.panel17.Dock = DockStyle.Top;
			this.panel17.Location = new System.Drawing.Point(8, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(604, 6);
			this.panel17.TabIndex = 22;
			// 
			// panel18
			// 
			this.panel18.BackColor = Color.Transparent;
			this.panel18.Dock = DockStyle.Left;
			this.panel18.Location = new System.Drawing.Point(0, 0);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(8, 273);
			this.panel18.TabIndex = 23;
			// 
			// panel20
			// 
			this.panel20.BackColor = Color.Transparent;
			this.panel20.Dock = DockStyle.Right;
			this.panel20.Location = new System.Drawing.Point(612, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(8, 273);
			this.panel20.TabIndex = 24;
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = GroupBoxBorderStyle.GroupBoxSystem;
			this.ultraGroupBoxMain.Controls.Add(this.ultraListViewFiles);
			this.ultraGroupBoxMain.Dock = DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 60);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(700, 218);
			this.ultraGroupBoxMain.TabIndex = 0;
			// 
			// _ControlFileList_Toolbars_Dock_Area_Left
			// 
			this._ControlFileList_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
			this._ControlFileList_Toolbars_Dock_Area_Left.BackColor = Color.Transparent;
			this._ControlFileList_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
			this._ControlFileList_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
			this._ControlFileList_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 60);
			this._ControlFileList_Toolbars_Dock_Area_Left.Name = "_ControlFileList_Toolbars_Dock_Area_Left";
			this._ControlFileList_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 218);
			this._ControlFileList_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManagerFiles;
			this._ControlFileList_Toolbars_Dock_Area_Left.UseAppStyling = false;
			// 
			// ultraToolbarsManagerFiles
			// 
			appearance223.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.AddFile_16x16_72;
			appearance224.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.delete_16;
			appearance225.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.openHS;
			appearance226.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ViewThumbnailsHS;
			appearance221.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.add_folder;
			appearance220.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.CopyHS;
			appearance222.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.PasteHS;
			appearance216.BackColor = Color.Transparent;
			appearance216.BackColor2 = Color.Transparent;
			this.ultraToolbarsManagerFiles.Appearance = appearance216;
			this.ultraToolbarsManagerFiles.DesignerFlags = 1;
			this.ultraToolbarsManagerFiles.DockWithinContainer = this;
			this.ultraToolbarsManagerFiles.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManagerFiles.LockToolbars = true;
			optionSet10.AllowAllUp = false;
			this.ultraToolbarsManagerFiles.OptionSets.Add(optionSet10);
			this.ultraToolbarsManagerFiles.ShowFullMenusDelay = 500;
			ultraToolbar33.DockedColumn = 0;
			ultraToolbar33.DockedRow = 0;
			buttonTool36.InstanceProps.IsFirstInGroup = true;
			popupMenuToolViewMain.InstanceProps.IsFirstInGroup = true;
			ultraToolbar33.NonInheritedTools.AddRange(new ToolBase[] {
            buttonTool31,
            buttonTool35,
            buttonTool33,
            buttonTool36,
            popupMenuToolViewMain});
			ultraToolbar33.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			ultraToolbar33.Text = "Main";
			this.ultraToolbarsManagerFiles.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar33});
			this.ultraToolbarsManagerFiles.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManagerFiles.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManagerFiles.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManagerFiles.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManagerFiles.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManagerFiles.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManagerFiles.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			buttonTool94.SharedPropsInternal.AppearancesSmall.Appearance = appearance223;
			buttonTool94.SharedPropsInternal.Caption = "Add File";
			buttonTool98.SharedPropsInternal.AppearancesSmall.Appearance = appearance224;
			buttonTool98.SharedPropsInternal.Caption = "Remove";
			buttonTool96.SharedPropsInternal.AppearancesSmall.Appearance = appearance225;
			buttonTool96.SharedPropsInternal.Caption = "Open";
			popupMenuToolContextMenuMainViewMenu.SharedPropsInternal.AppearancesSmall.Appearance = appearance226;
			popupMenuToolContextMenuMainViewMenu.SharedPropsInternal.Caption = "View";
			buttonTool29.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			buttonTool32.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			buttonTool34.Checked = true;
			buttonTool34.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			buttonTool37.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonToolThumbnails.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			popupMenuToolContextMenuMainViewMenu.Tools.AddRange(new ToolBase[] {
            buttonTool29,
            buttonTool32,
            buttonTool34,
            buttonTool37,
            stateButtonToolThumbnails});
			stateButtonToolListContextMenuMainViewMenu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonToolListContextMenuMainViewMenu.OptionSetKey = "View Type";
			stateButtonToolListContextMenuMainViewMenu.SharedPropsInternal.Caption = "List";
			stateButtonToolDetailsContextMenuMainViewMenu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonToolDetailsContextMenuMainViewMenu.OptionSetKey = "View Type";
			stateButtonToolDetailsContextMenuMainViewMenu.SharedPropsInternal.Caption = "Details";
			stateButtonToolIconsContextMenuMainViewMenu.Checked = true;
			stateButtonToolIconsContextMenuMainViewMenu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonToolIconsContextMenuMainViewMenu.OptionSetKey = "View Type";
			stateButtonToolIconsContextMenuMainViewMenu.SharedPropsInternal.Caption = "Icons";
			stateButtonToolThumbnailsContextMenuMainViewMenu.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonToolThumbnailsContextMenuMainViewMenu.OptionSetKey = "View Type";
			stateButtonToolThumbnailsContextMenuMainViewMenu.SharedPropsInternal.Caption = "Thumbnails";
			stateButtonTool13.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonTool13.OptionSetKey = "View Type";
			stateButtonTool13.SharedPropsInternal.Caption = "Tiles";
			popupMenuToolContextMenuMain.SharedPropsInternal.Caption = "Context Menu";
			buttonTool23.InstanceProps.IsFirstInGroup = true;
			popupMenuToolViewContextMenu.InstanceProps.IsFirstInGroup = true;
			popupMenuToolContextMenuMain.Tools.AddRange(new ToolBase[] {
            buttonTool22,
            buttonTool26,
            buttonTool27,
            buttonTool24,
            buttonTool23,
            buttonTool25,
            popupMenuToolViewContextMenu});
			buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance221;
			buttonTool28.SharedPropsInternal.Caption = "Add Folder";
			buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance220;
			buttonTool21.SharedPropsInternal.Caption = "Copy";
			buttonTool21.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance222;
			buttonTool30.SharedPropsInternal.Caption = "Paste";
			buttonTool30.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.ultraToolbarsManagerFiles.Tools.AddRange(new ToolBase[] {
            buttonTool94,
            buttonTool98,
            buttonTool96,
            popupMenuToolContextMenuMainViewMenu,
            stateButtonToolListContextMenuMainViewMenu,
            stateButtonToolDetailsContextMenuMainViewMenu,
            stateButtonToolIconsContextMenuMainViewMenu,
            stateButtonToolThumbnailsContextMenuMainViewMenu,
            stateButtonTool13,
            popupMenuToolContextMenuMain,
            buttonTool28,
            buttonTool21,
            buttonTool30});
			this.ultraToolbarsManagerFiles.UseAppStyling = false;
			this.ultraToolbarsManagerFiles.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManagerFiles_BeforeToolDropdown);
			this.ultraToolbarsManagerFiles.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManagerFiles_ToolClick);
			// 
			// _ControlFileList_Toolbars_Dock_Area_Right
			// 
			this._ControlFileList_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
			this._ControlFileList_Toolbars_Dock_Area_Right.BackColor = Color.Transparent;
			this._ControlFileList_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
			this._ControlFileList_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
			this._ControlFileList_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(700, 60);
			this._ControlFileList_Toolbars_Dock_Area_Right.Name = "_ControlFileList_Toolbars_Dock_Area_Right";
			this._ControlFileList_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 218);
			this._ControlFileList_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManagerFiles;
			this._ControlFileList_Toolbars_Dock_Area_Right.UseAppStyling = false;
			// 
			// _ControlFileList_Toolbars_Dock_Area_Top
			// 
			this._ControlFileList_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
			this._ControlFileList_Toolbars_Dock_Area_Top.BackColor = Color.Transparent;
			this._ControlFileList_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
			this._ControlFileList_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
			this._ControlFileList_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ControlFileList_Toolbars_Dock_Area_Top.Name = "_ControlFileList_Toolbars_Dock_Area_Top";
			this._ControlFileList_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(700, 60);
			this._ControlFileList_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManagerFiles;
			this._ControlFileList_Toolbars_Dock_Area_Top.UseAppStyling = false;
			// 
			// _ControlFileList_Toolbars_Dock_Area_Bottom
			// 
			this._ControlFileList_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
			this._ControlFileList_Toolbars_Dock_Area_Bottom.BackColor = Color.Transparent;
			this._ControlFileList_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
			this._ControlFileList_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
			this._ControlFileList_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 278);
			this._ControlFileList_Toolbars_Dock_Area_Bottom.Name = "_ControlFileList_Toolbars_Dock_Area_Bottom";
			this._ControlFileList_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(700, 0);
			this._ControlFileList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManagerFiles;
			this._ControlFileList_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
			// 
			// ControlFileList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.ultraGroupBoxMain);
			this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Bottom);
			this.Name = "ControlFileList";
			this.Size = new System.Drawing.Size(700, 278);
			((ISupportInitialize)(this.ultraListViewFiles)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			((ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			((ISupportInitialize)(this.ultraToolbarsManagerFiles)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
