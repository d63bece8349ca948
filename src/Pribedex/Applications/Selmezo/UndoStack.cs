/*
 * Keeps a last-in-first-out history of UndoOperation objects. A caller opens an operation with
 * BeginEdit, then either commits it with EndEdit, which pushes it onto the stack, or drops it with
 * CancelEdit. Undo pops the latest operation and runs its Undo. The m_processingInProgress flag is
 * set only while Undo runs and makes BeginEdit and EndEdit ignore operations raised by the undo
 * itself, so undoing records no new history. EnableUndoChanged fires with null event data after a
 * push, an undo or a clear, so handlers can re-read UndoEnabled and UndoInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Pribedex.Applications.Selmezo
{
    public class UndoStack
    {
        /// <summary>
        /// True only while Undo runs. It is reset in a finally block, so a failing undo cannot
        /// leave recording switched off.
        /// </summary>
        bool m_processingInProgress;
        public event EventHandler EnableUndoChanged;
       
        Stack<UndoOperation> m_undoStack = new Stack<UndoOperation>();
        /// <summary>
        /// The operation opened by BeginEdit and not yet committed or cancelled; null when none is
        /// open.
        /// </summary>
        UndoOperation m_currentOperation;   
        
        public UndoStack()
	    {
	    }
                   
        public bool UndoEnabled
        {
            get
            {
                return (m_undoStack.Count > 0);
            }
        }       

        public UndoOperation CurrentOperation
        {
            get
            {
                
                return m_currentOperation;
            }
        }

        /// <summary>
        /// Returns the top of the stack without removing it, or null when the stack is empty.
        /// </summary>
        public UndoOperation UndoInfo
        {
            get
            {
                UndoOperation undoInfo = null;

                if (m_undoStack.Count > 0)
                {
                    undoInfo = m_undoStack.Peek();                    
                }
                return undoInfo;
            }
        }

        /// <summary>
        /// A second BeginEdit before EndEdit or CancelEdit replaces the open operation without
        /// disposing it.
        /// </summary>
        public void BeginEdit(UndoOperation operation)
        {
            try
            {
                if (m_processingInProgress == false)
                {
                    m_currentOperation = operation;
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
                throw;
            }
        }  

        public void EndEdit()
        {            
            try
            {
                // While the main form is disposing, nothing is committed, no event fires and the
                // open operation stays set.
                if (Utilities.MainForm.IsDisposing)
                    return;

                if (m_currentOperation != null)
                {
                    if (m_processingInProgress == false)
                    {
                        m_undoStack.Push(m_currentOperation);

                        if (EnableUndoChanged != null)
                        {
                            // Raised with null EventArgs, so handlers must not read members of e.
                            EnableUndoChanged(this, null);
                        }

                        if (m_currentOperation != null)
                        {
                            if (m_currentOperation is System.IDisposable)
                            {
                                ((System.IDisposable)m_currentOperation).Dispose();
                            }
                            m_currentOperation = null;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
                throw;
            }
        }

        /// <summary>
        /// Discards the open operation, disposing it if it implements IDisposable, and leaves the
        /// stack untouched. No event is raised, since UndoEnabled cannot have changed.
        /// </summary>
        public void CancelEdit()
        {
            try
            {
                if (m_currentOperation != null)
                {  
                    if (m_currentOperation is System.IDisposable)
                    {
                        ((System.IDisposable)m_currentOperation).Dispose();
                    }
                    
                    m_currentOperation = null;
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
                throw;
            }
        }

        public void Undo()
        {
            try
            {
                m_processingInProgress = true;
                if (m_undoStack.Count > 0)
                {                    
                    // The operation is popped before its Undo runs, so if that Undo throws, the
                    // operation is already off the stack and cannot be retried from here.
                    m_undoStack.Pop().Undo();

                    if (EnableUndoChanged != null)
                    {
                        EnableUndoChanged(this, null);
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
                throw;
            }
            finally
            {
                m_processingInProgress = false;
            }
        }

        /// <summary>
        /// Disposes every stored operation that implements IDisposable, then empties the stack. If
        /// a Dispose throws, the stack is left uncleared and the exception is rethrown.
        /// </summary>
        void ClearUndoStack()
        {
            try
            {
                foreach (UndoOperation operation in m_undoStack)
                {
                    if (operation is System.IDisposable)
                    {
                        ((System.IDisposable)operation).Dispose();
                    }
                }

                m_undoStack.Clear();
            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
                throw;
            }
        }

		/// <summary>
		/// Clears the whole history, then raises EnableUndoChanged so listeners see UndoEnabled
		/// turn false.
		/// </summary>
		public void ClearStack()
        {
            try
            {
                ClearUndoStack();

                if (EnableUndoChanged!=null)
                {
                    EnableUndoChanged(this, null);
                }

            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
                throw;
            }
        }
    }
}
