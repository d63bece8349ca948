using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Infragistics.Win
{
	/// <summary>
	/// Internal class for text editor element.
	/// </summary>	
	[ToolboxItem(false)]
	[ComVisible(false)]
	public class EmbeddableTextBoxWithUIPermissions : EmbeddableTextBox
	{
		#region DoEvents

		/// <summary>
		/// Holds the character code of a key that ProcessDialogKey handled on WM_KEYDOWN, so the
		/// WM_CHAR posted for the same key can be swallowed instead of reaching KeyPress a second
		/// time. '\0' means nothing is pending.
		/// </summary>
		private char lastProcessedDialogKeyChar = '\0';


		#endregion // DoEvents

		#region SimulateMouseDown Implementation

		/// <summary>
		/// Private message id; WndProc rewrites it to WM_LBUTTONDOWN and records when it arrived,
		/// so a real click soon after can be turned into a double click.
		/// </summary>
		private const int UWM_SIMULATE_LBUTTONDOWN = 0x0500;
		private const int WM_IME_COMPOSITION = 0x010F;

		private	bool		inSimulateMouseDown;
		private	bool		ignoreTextChanged;
		private	bool		isInIMEComposition;
		/// <summary>
		/// Static, so the double-click window is shared by every instance: a simulated press in one
		/// box followed by a real press in another still counts as a double click.
		/// </summary>
		private static DateTime last_UWM_SIMULATE_LBUTTONDOWN_message		= DateTime.MinValue;

		internal static long ConvertPointToLParam(Point pt)
		{
			// Packs X into the low 16 bits and Y into the high 16 bits, e.g. (10, 20) gives 10 |
			// 20<<16 = 1310730. Y is not masked, so a negative X would set the high bits as well.
			return pt.X | pt.Y << 16;
		}

		internal void SimulateLButtonDown()
		{
			// The previous value is saved and restored rather than cleared, so a nested call does
			// not end the outer call's simulating state early.
			bool saveInSimulateMouseDown = this.inSimulateMouseDown;
			this.inSimulateMouseDown = true;

			try
			{
				// Make sure the left button is pressed before sending the fake message
				//
				if (Control.MouseButtons == MouseButtons.Left)
				{
					// Simulate a mouse down at the current mouse location.
					//
					Point pt = Control.MousePosition;                    

					// Control.MousePosition is in screen coordinates; the button-down message
					// takes client coordinates.
					pt = PointToClient( pt );
                    
					long ll = ConvertPointToLParam(pt);

					NativeWindowMethods.SendMessage(
						this.Handle,
						UWM_SIMULATE_LBUTTONDOWN,
						System.IntPtr.Zero,
						new IntPtr( ll ) );
				}
			}
			catch
			{
			}
			finally
			{
				this.inSimulateMouseDown = saveInSimulateMouseDown;
			}
		}

		#endregion

		#region CancelMode Implementation

		internal void CancelMode()
		{
			try
			{
				// Any exception from SendMessage is swallowed, so calling this when no handle can
				// be obtained does nothing visible.
				NativeWindowMethods.SendMessage( this.Handle, Infragistics.Win.Misc.UnsafeNativeMethods.WM_CANCELMODE, IntPtr.Zero, IntPtr.Zero );
			}
			catch
			{
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EmbeddableTextBoxWithUIPermissions"/> class.
		/// </summary>
		public EmbeddableTextBoxWithUIPermissions()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmbeddableTextBoxWithUIPermissions"/> class.
		/// </summary>
		/// <param name="owningEditor"></param>
		public EmbeddableTextBoxWithUIPermissions(EditorWithText owningEditor) : base(owningEditor)
		{
		}
		#endregion

		#region Overrides
				

		#region ProcessKeyMessage


		protected override bool ProcessKeyMessage(ref Message msg)
		{
			switch (msg.Msg)
			{
				case Infragistics.Win.Misc.UnsafeNativeMethods.WM_KEYDOWN:
				case Infragistics.Win.Misc.UnsafeNativeMethods.WM_KEYUP:
				case Infragistics.Win.Misc.UnsafeNativeMethods.WM_CHAR:
                        
					// Enter and Tab are handed straight to the native control when the options say
					// they should become characters. This check is repeated on WM_CHAR and
					// WM_KEYUP, so all three messages of a keystroke go the same way.
					if (msg.Msg == Infragistics.Win.Misc.UnsafeNativeMethods.WM_KEYDOWN)
					{
						// This flag is used to determine whether the following WM_CHAR message
						// was already processed as a dialog key.
						// 
						this.lastProcessedDialogKeyChar = '\0';

						// Note the ProcessEnterKeyAsChar and ProcessTabKeyAsChar options
						// determine whether enter and tab keys with no modifier is processed
						// as a character in the editor or not. The regular modifiers
						// (ctrl, shift, or alt), if any, is processed by the editor
						// via the key events.
						// 
						if (msg.WParam == new IntPtr( (int)Keys.Return ) && this.ProcessEnterKeyAsChar)
						{
							// In this case we want to let the control process the key and
							// not let it go to the control.
							// 
							return base.ProcessKeyMessage( ref msg );
						}
						else if (msg.WParam == new IntPtr( (int)Keys.Tab ) && this.ProcessTabKeyAsChar)
						{
							// In this case we also want to let the control process the key and
							// not let it go to the control.
							// 
							return base.ProcessKeyMessage( ref msg );
						}

						Keys keyData = Keys.None;
                        
						// Only Tab, Escape and Return get past this call, mapped or not (the key data
						// is filled in for them either way). Every other key follows the default path.
						if ( ! this.GetKeyDataFromIntPtr( msg.WParam, out keyData ) && Keys.None == keyData )
							return base.ProcessKeyMessage( ref msg );

						if ( this.ShouldProcessDialogKey( keyData ) && this.ProcessDialogKey( keyData ) )
						{
							// Remembers the key so the WM_CHAR that follows is dropped. This works
							// because the codes for Tab, Return and Escape are the same as their
							// characters.
							this.lastProcessedDialogKeyChar = (char)(int)msg.WParam;
                            
							return true;
						}
                        
						// Returns true even when only OnKeyDown ran, so the native edit control
						// never sees these keys.
						if ( ! this.ProcessKeyPreview( ref msg ) )
							this.OnKeyDown( CreateKeyEventArgs( keyData ) );
                    
						return true;
					}

					if ( Infragistics.Win.Misc.UnsafeNativeMethods.WM_CHAR == msg.Msg )
					{
						// The message is consumed without any processing when no element owns the
						// box.
						if ( this.OwningElement == null )
							return true;

						// Note the ProcessEnterKeyAsChar and ProcessTabKeyAsChar options
						// determine whether enter and tab keys with no modifier is processed
						// as a character in the editor or not. The regular modifiers
						// (ctrl, shift, or alt), if any, is processed by the editor
						// via the key events.
						// 
						if (msg.WParam == new IntPtr( (int)Keys.Return ) && this.ProcessEnterKeyAsChar)
						{
							// In this case we want to let the control process the key and
							// not let it go to the control.
							// 
							return base.ProcessKeyMessage( ref msg );
						}
						else if (msg.WParam == new IntPtr( (int)Keys.Tab ) && this.ProcessTabKeyAsChar)
						{
							// In this case we also want to let the control process the key and
							// not let it go to the control.
							// 
							return base.ProcessKeyMessage( ref msg );
						}

						if ( msg.WParam == new IntPtr( (int)Keys.Space )
							&& this.OwningElement != null )
						{
							Keys keys = Keys.Space;
							keys |= Control.ModifierKeys;

							// Space with the current modifiers is checked against the owner's key
							// mappings; when it is mapped, the keystroke goes nowhere else.
							if ( this.OwningElement.Owner.IsKeyMapped( keys, this.OwningElement ) )
							{
								// Don't process the key, and don't pass it on to the 
								// edit control; the owner handles it entirely.
								return true;
							}
						}

						char keyChar = '\0';
						if ( ! GetCharFromIntPtr( msg.WParam, out keyChar ) )
							return base.ProcessKeyMessage( ref msg );

						// Check to see if ProcessDialogKey processed this key right before this
						// WM_CHAR message was posted.
						// 
						if ( this.lastProcessedDialogKeyChar == keyChar )
						{
							this.lastProcessedDialogKeyChar = '\0';
							return true;
						}

						this.lastProcessedDialogKeyChar = '\0';

						if ( !this.ProcessKeyPreview( ref msg ) )
							this.OnKeyPress( new KeyPressEventArgs( keyChar ) );

						return true;
					}

					if ( Infragistics.Win.Misc.UnsafeNativeMethods.WM_KEYUP == msg.Msg )
					{
						// Clearing here means a stale flag cannot swallow the character of a later
						// keystroke.
						this.lastProcessedDialogKeyChar = '\0';

						if (this.OwningElement == null)
							return true;

						// Note the ProcessEnterKeyAsChar and ProcessTabKeyAsChar options
						// determine whether enter and tab keys with no modifier is processed
						// as a character in the editor or not. The regular modifiers
						// (ctrl, shift, or alt), if any, is processed by the editor
						// via the key events.
						// 
						if (msg.WParam == new IntPtr( (int)Keys.Return ) && this.ProcessEnterKeyAsChar)
						{
							// In this case we want to let the control process the key and
							// not let it go to the control.
							// 
							return base.ProcessKeyMessage( ref msg );
						}
						else if (msg.WParam == new IntPtr( (int)Keys.Tab ) && this.ProcessTabKeyAsChar)
						{
							// In this case we also want to let the control process the key and
							// not let it go to the control.
							// 
							return base.ProcessKeyMessage( ref msg );
						}

						Keys keyData2 = Keys.None;
						if ( ! this.GetKeyDataFromIntPtr( msg.WParam, out keyData2 ) )
							return base.ProcessKeyMessage( ref msg );

						if(this.ProcessKeyPreview(ref msg) == false)
							OnKeyUp( CreateKeyEventArgs( keyData2 ) );
						return true;
					}
					break;
			}

			return base.ProcessKeyMessage (ref msg);
		}

		#region GetKeyDataFromIntPtr method

		/// <summary>
		/// Returns true only when the owning element exists, the key is Tab, Escape or Return, and
		/// that key plus the current modifiers is mapped. The keys are still filled in when the
		/// result is false.
		/// </summary>
		private	bool GetKeyDataFromIntPtr( IntPtr val, out Keys keyData )
		{
			// If the element is null then don't process the keys.
			//
			if ( this.OwningElement == null )
			{
				keyData = Keys.None;
				return false;
			}
			else if ( val == new IntPtr( (int)Keys.Tab ) )
			{
				keyData = Keys.Tab;
				keyData |= Control.ModifierKeys;
                    
				return this.OwningElement.Owner.IsKeyMapped( keyData, this.OwningElement );
			}
			else if ( val == new IntPtr( (int)Keys.Escape ) )
			{
				keyData = Keys.Escape;
				keyData |= Control.ModifierKeys;
                    
				return this.OwningElement.Owner.IsKeyMapped( keyData, this.OwningElement );
			}
			else if ( val == new IntPtr( (int)Keys.Return ) )
			{
				keyData = Keys.Return;
				keyData |= Control.ModifierKeys;
                    
				return this.OwningElement.Owner.IsKeyMapped( keyData, this.OwningElement );
			}
                                    
			keyData = Keys.None;
			return false;
		}

		#endregion // GetKeyDataFromIntPtr

		#region GetCharFromIntPtr method

		/// <summary>
		/// Accepts only the character codes of Tab, Escape and Return and reports false for
		/// anything else, so all other WM_CHAR messages go to the base class.
		/// </summary>
		private	static bool GetCharFromIntPtr( IntPtr val, out char keyChar )
		{
			if ( val == new IntPtr( (int)Keys.Tab ) )
			{
				keyChar = (char)(int)val;
				return true;
			}
			else if ( val == new IntPtr( (int)Keys.Escape ) )
			{
				keyChar = (char)(int)val;
				return true;
			}
			else if ( val == new IntPtr( (int)Keys.Return ) )
			{
				keyChar = (char)(int)val;
				return true;
			}
                                    
			keyChar = '\0';
			return false;
		}

		#endregion // GetCharFromIntPtr

		#region ShouldProcessDialogKey

		private bool ShouldProcessDialogKey( Keys keyData )
		{
			// With no owning element nothing counts as mapped, so dialog-key processing is
			// allowed.
			if ( this.OwningElement == null )
				return true;

			return ! this.OwningElement.Owner.IsKeyMapped( keyData, this.OwningElement );
		}

		#endregion // ShouldProcessDialogKey

		#region CreateKeyEventArgs

		internal static KeyEventArgs CreateKeyEventArgs( Keys keyData )
		{
			// Only Control, Shift and Alt are copied from the live modifier state; other modifier
			// bits are not added.
			keyData |= Control.ModifierKeys & Keys.Control;
			keyData |= Control.ModifierKeys & Keys.Shift;
			keyData |= Control.ModifierKeys & Keys.Alt;

			return new KeyEventArgs( keyData );
		}

		#endregion // CreateKeyEventArgs


		/// <summary>
		/// Gets a value indicating whether the owning window of the editor has an accept button.
		/// </summary>
		internal bool OwningFormHasAcceptButton
		{
			get
			{
				try
				{
					// Form.AcceptButton and Form.CancelButton require unsafe window permissions.
					// 
					new UIPermission( UIPermissionWindow.AllWindows ).Assert();

					Form owningForm = this.FindForm();

					if ( null != owningForm && null != owningForm.AcceptButton )
						return true;
				}
				catch
				{
				}

				return false;
			}
		}

		/// <summary>
		/// If this is true and it's a multiline textbox then the enter key will be processed as a character and not cause the grid to end current edit operation.
		/// </summary>
		internal bool ProcessEnterKeyAsChar
		{
			get
			{
				if ( ! this.Multiline )
					return false;

				// When Return is not accepted and the form has an accept button, Enter is left to
				// trigger that button.
				if ( ! this.AcceptsReturn && this.OwningFormHasAcceptButton )
					return false;

				// Don't process the op if the owning element is null. Which can
				// occur if the grid is still creating the elements and firing
				// layout events.
				//
				if ( null == this.OwningElement )
					return false;

				Keys keyData = Keys.Return;
				// The current modifiers are included, so for example Ctrl+Enter can be mapped
				// while a plain Enter is not.
				keyData |= Control.ModifierKeys;

				// If the enter key is not mapped to an action in the key action mappings then
				// let the control process the enter key as a character. Usually the KeyMaps
				// collection will already contain a mapping for the Enter key, but it's just
				// possible that someone might have removed a mapping for the enter key.
				//
				if ( this.OwningElement.Owner.IsKeyMapped( keyData, this.OwningElement ) )
					return false;

				return true;
			}
		}

		/// <summary>
		/// If this is true and it's a multiline textbox then the tab key will be processed as a character and not cause a tab out of the embeddable editor element.
		/// </summary>
		internal bool ProcessTabKeyAsChar
		{
			get
			{
				if ( ! this.Multiline )
					return false;

				if ( ! this.AcceptsTab )
					return false;

				// Don't process the op if the owning element is null. Which can
				// occur if the grid is still creating the elements and firing
				// layout events.
				//
				if ( null == this.OwningElement )
					return false;

				Keys keyData = Keys.Tab;
				keyData |= Control.ModifierKeys;

				// If the tab key is not mapped to an action in the key action mappings then
				// let the control process the tab key as a character. Usually the KeyMaps
				// collection will already contain a mapping for the Tab key, but it's just
				// possible that someone might have removed a mapping for the tab key.
				//
				if ( this.OwningElement.Owner.IsKeyMapped( keyData, this.OwningElement ) )
					return false;

				return true;
			}
		}


		#endregion // ProcessKeyMessage

		/// <summary>
		/// Gets a value indicating whether this control is under fulltrust.
		/// </summary>
		internal override bool IsFullTrust
		{
			get
			{
				return true;
			}
		}

		#region WndProc

		/// <summary>
		/// The window procedure for the editor.
		/// </summary>
		/// <param name="m">The windows message.</param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				switch (m.Msg)
				{
					case Infragistics.Win.Misc.UnsafeNativeMethods.WM_LBUTTONDOWN:
						// A real button press that arrives within the system double-click time of
						// a simulated press is rewritten as a double click. The timestamp is reset
						// afterwards, so this happens for only one press.
						if ((DateTime.Now - last_UWM_SIMULATE_LBUTTONDOWN_message).TotalMilliseconds <= SystemInformation.DoubleClickTime)
							m.Msg = Infragistics.Win.Misc.UnsafeNativeMethods.WM_LBUTTONDBLCLK;
						last_UWM_SIMULATE_LBUTTONDOWN_message = DateTime.MinValue;
						break;
					case UWM_SIMULATE_LBUTTONDOWN:
						last_UWM_SIMULATE_LBUTTONDOWN_message = DateTime.Now;
						m.Msg = Infragistics.Win.Misc.UnsafeNativeMethods.WM_LBUTTONDOWN;
						break;
					case Infragistics.Win.Misc.UnsafeNativeMethods.WM_IME_STARTCOMPOSITION:
						this.isInIMEComposition = true;
						break;
					case Infragistics.Win.Misc.UnsafeNativeMethods.WM_IME_ENDCOMPOSITION:
						this.isInIMEComposition = false;
						break;						
						// Ignore text changes while the IME composition is processed.
						//
						case WM_IME_COMPOSITION:
							// Text changes raised while the native control handles the composition
							// are flagged as ignorable, and the base WndProc has already run, so
							// the method returns here.
							this.CallBaseWndProcWithIgnoreTextChanged( ref m );
							return;

						case Infragistics.Win.Misc.UnsafeNativeMethods.WM_PASTE:
							// If there is no text on the clipboard ignore text changes
							// while the native control processes the paste.
							//
							if ( ! Clipboard.ContainsData( DataFormats.Text ) )
							{
								this.CallBaseWndProcWithIgnoreTextChanged( ref m );
								return;
							}
							break;
				}                

                
				// Exceptions from the native window procedure are swallowed along with those from
				// this code.
				base.WndProc (ref m);
			}
			catch  {}
		}

		#endregion // WndProc

		/// <summary>
		/// Determines if the editor is simulating the mouse down in the service of an Edit operation using the 
		/// UWM_SIMULATE_LBUTTONDOWN private message id.
		/// </summary>
		protected override bool IsSimulatingMouseDown
		{
			get 
			{
				return this.inSimulateMouseDown;
			}
		}

		internal override bool IgnoreTextChanged
		{
			get 
			{
				return this.ignoreTextChanged;
			}
		}

		internal override bool IsInIMEComposition
		{
			get 
			{
				return this.isInIMEComposition;
			}
		}

		private	void	CallBaseWndProcWithIgnoreTextChanged( ref Message m )
		{
			// Saved and restored so nested calls keep the outer value.
			bool saveIgnoreTextChanged = this.ignoreTextChanged;
			this.ignoreTextChanged = true;

			try
			{
				base.WndProc( ref m );
			}
			finally
			{
				this.ignoreTextChanged = saveIgnoreTextChanged;
			}
		}

		#endregion
	}
}
