/*
 * Routes the callbacks of the ICodeMaxEvents interface to delegates held in public fields, one
 * field per event. Each interface method reads only its own field: when a handler is set, it is
 * invoked with the arguments unchanged, and methods that return bool pass its result back. When
 * the field is null, bool methods return false and void methods return without doing anything. The
 * constructor starts every field at null and the cookie at 0, so a new instance answers false to
 * every query until handlers are assigned. The events share no state besides the instance itself,
 * and nothing here requires them to arrive in a particular order.
 */
namespace CodeMax
{
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated for COM, so COM callers reach
	/// this object only through the interfaces it implements, here ICodeMaxEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ICodeMaxEvents_SinkHelper : ICodeMaxEvents
	{
		
		/// <summary>
		/// Handler fields are public and written directly by outside code. Assigning a field
		/// replaces the previous handler. A field holding a combined delegate runs every target,
		/// and a bool method then returns only the last target's result.
		/// </summary>
		public ICodeMaxEvents_FindWrappedEventHandler m_FindWrappedDelegate;
		
		public ICodeMaxEvents_OvertypeChangeEventHandler m_OvertypeChangeDelegate;
		
		public ICodeMaxEvents_MouseUpEventHandler m_MouseUpDelegate;
		
		public ICodeMaxEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		
		public ICodeMaxEvents_MouseDownEventHandler m_MouseDownDelegate;
		
		public ICodeMaxEvents_KeyPressEventHandler m_KeyPressDelegate;
		
		public ICodeMaxEvents_KeyUpEventHandler m_KeyUpDelegate;
		
		public ICodeMaxEvents_KeyDownEventHandler m_KeyDownDelegate;
		
		public ICodeMaxEvents_RegisteredCmdEventHandler m_RegisteredCmdDelegate;
		
		public ICodeMaxEvents_CmdFailureEventHandler m_CmdFailureDelegate;
		
		public ICodeMaxEvents_DeleteLineEventHandler m_DeleteLineDelegate;
		
		public ICodeMaxEvents_RClickEventHandler m_RClickDelegate;
		
		public ICodeMaxEvents_ReturnEventHandler m_ReturnDelegate;
		
		public ICodeMaxEvents_RDblClickEventHandler m_RDblClickDelegate;
		
		public ICodeMaxEvents_DblClickEventHandler m_DblClickDelegate;
		
		public ICodeMaxEvents_ClickEventHandler m_ClickDelegate;
		
		public ICodeMaxEvents_KillFocusEventHandler m_KillFocusDelegate;
		
		public ICodeMaxEvents_SetFocusEventHandler m_SetFocusDelegate;
		
		public ICodeMaxEvents_DestroyEventHandler m_DestroyDelegate;
		
		public ICodeMaxEvents_CreateEventHandler m_CreateDelegate;
		
		public ICodeMaxEvents_PropsChangeEventHandler m_PropsChangeDelegate;
		
		public ICodeMaxEvents_ShowPropsEventHandler m_ShowPropsDelegate;
		
		public ICodeMaxEvents_ModifiedChangeEventHandler m_ModifiedChangeDelegate;
		
		public ICodeMaxEvents_ViewChangeEventHandler m_ViewChangeDelegate;
		
		public ICodeMaxEvents_SelChangeEventHandler m_SelChangeDelegate;
		
		public ICodeMaxEvents_VScrollEventHandler m_VScrollDelegate;
		
		public ICodeMaxEvents_HScrollEventHandler m_HScrollDelegate;
		
		public ICodeMaxEvents_ChangeEventHandler m_ChangeDelegate;
		
		/// <summary>
		/// Set to 0 by the constructor and never read or written again by any method of this class,
		/// so its value is whatever the code holding the instance stores there.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// The command and the direction flag reach the handler as received; with no handler the
		/// editor gets false.
		/// </summary>
		public bool FindWrapped(CodeMax CodeMax, cmCommand lCmd, bool bForward)
		{
			if ((this.m_FindWrappedDelegate != null))
			{
				return this.m_FindWrappedDelegate(CodeMax, lCmd, bForward);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Void events like this one send nothing back, so with no handler the call is simply a
		/// no-op.
		/// </summary>
		public void OvertypeChange(CodeMax CodeMax)
		{
			if ((this.m_OvertypeChangeDelegate != null))
			{
				this.m_OvertypeChangeDelegate(CodeMax);
				return;
			}
		}
		
		/// <summary>
		/// Button, Shift, X and Y are forwarded with no range check or conversion, so the handler
		/// sees the raw values; false is returned when no handler is set.
		/// </summary>
		public bool MouseUp(CodeMax CodeMax, int Button, int Shift, int X, int Y)
		{
			if ((this.m_MouseUpDelegate != null))
			{
				return this.m_MouseUpDelegate(CodeMax, Button, Shift, X, Y);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Same forwarding as MouseUp: raw arguments in, handler's result out, false without a
		/// handler.
		/// </summary>
		public bool MouseMove(CodeMax CodeMax, int Button, int Shift, int X, int Y)
		{
			if ((this.m_MouseMoveDelegate != null))
			{
				return this.m_MouseMoveDelegate(CodeMax, Button, Shift, X, Y);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Same forwarding as MouseUp, using the mouse-down handler.
		/// </summary>
		public bool MouseDown(CodeMax CodeMax, int Button, int Shift, int X, int Y)
		{
			if ((this.m_MouseDownDelegate != null))
			{
				return this.m_MouseDownDelegate(CodeMax, Button, Shift, X, Y);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// KeyAscii and Shift reach the handler untouched; the answer is false when no handler is
		/// attached.
		/// </summary>
		public bool KeyPress(CodeMax CodeMax, int KeyAscii, int Shift)
		{
			if ((this.m_KeyPressDelegate != null))
			{
				return this.m_KeyPressDelegate(CodeMax, KeyAscii, Shift);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// KeyCode and Shift are forwarded as received; without a handler the result is false.
		/// </summary>
		public bool KeyUp(CodeMax CodeMax, int KeyCode, int Shift)
		{
			if ((this.m_KeyUpDelegate != null))
			{
				return this.m_KeyUpDelegate(CodeMax, KeyCode, Shift);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Same pattern as KeyUp, using the key-down handler.
		/// </summary>
		public bool KeyDown(CodeMax CodeMax, int KeyCode, int Shift)
		{
			if ((this.m_KeyDownDelegate != null))
			{
				return this.m_KeyDownDelegate(CodeMax, KeyCode, Shift);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// The command value is forwarded unchanged; without a handler the event is silently
		/// dropped.
		/// </summary>
		public void RegisteredCmd(CodeMax CodeMax, cmCommand lCmd)
		{
			if ((this.m_RegisteredCmdDelegate != null))
			{
				this.m_RegisteredCmdDelegate(CodeMax, lCmd);
				return;
			}
		}
		
		/// <summary>
		/// lErrCode is passed through as received. The handler's result, or false when none is
		/// attached, goes back to the editor as the answer for the failed command.
		/// </summary>
		public bool CmdFailure(CodeMax CodeMax, cmCommand lCmd, cmCommandErr lErrCode)
		{
			if ((this.m_CmdFailureDelegate != null))
			{
				return this.m_CmdFailureDelegate(CodeMax, lCmd, lErrCode);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// lLine and lItemData are forwarded unchecked, whatever their values.
		/// </summary>
		public void DeleteLine(CodeMax CodeMax, int lLine, int lItemData)
		{
			if ((this.m_DeleteLineDelegate != null))
			{
				this.m_DeleteLineDelegate(CodeMax, lLine, lItemData);
				return;
			}
		}
		
		/// <summary>
		/// Only the editor object is passed on; the handler's bool is returned, or false when none
		/// is set.
		/// </summary>
		public bool RClick(CodeMax CodeMax)
		{
			if ((this.m_RClickDelegate != null))
			{
				return this.m_RClickDelegate(CodeMax);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Forwards to the return handler and hands back its bool, defaulting to false.
		/// </summary>
		public bool Return(CodeMax CodeMax)
		{
			if ((this.m_ReturnDelegate != null))
			{
				return this.m_ReturnDelegate(CodeMax);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Unlike RClick, this event returns nothing, so a handler cannot send an answer back.
		/// </summary>
		public void RDblClick(CodeMax CodeMax)
		{
			if ((this.m_RDblClickDelegate != null))
			{
				this.m_RDblClickDelegate(CodeMax);
				return;
			}
		}
		
		/// <summary>
		/// Returns the handler's result, or false with no handler, like Click.
		/// </summary>
		public bool DblClick(CodeMax CodeMax)
		{
			if ((this.m_DblClickDelegate != null))
			{
				return this.m_DblClickDelegate(CodeMax);
			}
			else
			{
				return false;
			}
		}
		
		public bool Click(CodeMax CodeMax)
		{
			if ((this.m_ClickDelegate != null))
			{
				return this.m_ClickDelegate(CodeMax);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Focus, lifecycle, change and scroll events below all follow the void pattern: invoke the
		/// handler if set, otherwise do nothing.
		/// </summary>
		public void KillFocus(CodeMax CodeMax)
		{
			if ((this.m_KillFocusDelegate != null))
			{
				this.m_KillFocusDelegate(CodeMax);
				return;
			}
		}
		
		public void SetFocus(CodeMax CodeMax)
		{
			if ((this.m_SetFocusDelegate != null))
			{
				this.m_SetFocusDelegate(CodeMax);
				return;
			}
		}
		
		public void Destroy(CodeMax CodeMax)
		{
			if ((this.m_DestroyDelegate != null))
			{
				this.m_DestroyDelegate(CodeMax);
				return;
			}
		}
		
		public void Create(CodeMax CodeMax)
		{
			if ((this.m_CreateDelegate != null))
			{
				this.m_CreateDelegate(CodeMax);
				return;
			}
		}
		
		public void PropsChange(CodeMax CodeMax)
		{
			if ((this.m_PropsChangeDelegate != null))
			{
				this.m_PropsChangeDelegate(CodeMax);
				return;
			}
		}
		
		/// <summary>
		/// The only property-related event with a result; false is returned when no handler is
		/// attached.
		/// </summary>
		public bool ShowProps(CodeMax CodeMax)
		{
			if ((this.m_ShowPropsDelegate != null))
			{
				return this.m_ShowPropsDelegate(CodeMax);
			}
			else
			{
				return false;
			}
		}
		
		public void ModifiedChange(CodeMax CodeMax)
		{
			if ((this.m_ModifiedChangeDelegate != null))
			{
				this.m_ModifiedChangeDelegate(CodeMax);
				return;
			}
		}
		
		public void ViewChange(CodeMax CodeMax)
		{
			if ((this.m_ViewChangeDelegate != null))
			{
				this.m_ViewChangeDelegate(CodeMax);
				return;
			}
		}
		
		public void SelChange(CodeMax CodeMax)
		{
			if ((this.m_SelChangeDelegate != null))
			{
				this.m_SelChangeDelegate(CodeMax);
				return;
			}
		}
		
		public void VScroll(CodeMax CodeMax)
		{
			if ((this.m_VScrollDelegate != null))
			{
				this.m_VScrollDelegate(CodeMax);
				return;
			}
		}
		
		public void HScroll(CodeMax CodeMax)
		{
			if ((this.m_HScrollDelegate != null))
			{
				this.m_HScrollDelegate(CodeMax);
				return;
			}
		}
		
		public void Change(CodeMax CodeMax)
		{
			if ((this.m_ChangeDelegate != null))
			{
				this.m_ChangeDelegate(CodeMax);
				return;
			}
		}
		
		/// <summary>
		/// Internal, so only code in the same assembly can create a sink. The explicit assignments
		/// give the same values as the field defaults; afterwards every bool event answers false
		/// and every void event does nothing until a handler field is assigned.
		/// </summary>
		internal ICodeMaxEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_FindWrappedDelegate = null;
			this.m_OvertypeChangeDelegate = null;
			this.m_MouseUpDelegate = null;
			this.m_MouseMoveDelegate = null;
			this.m_MouseDownDelegate = null;
			this.m_KeyPressDelegate = null;
			this.m_KeyUpDelegate = null;
			this.m_KeyDownDelegate = null;
			this.m_RegisteredCmdDelegate = null;
			this.m_CmdFailureDelegate = null;
			this.m_DeleteLineDelegate = null;
			this.m_RClickDelegate = null;
			this.m_ReturnDelegate = null;
			this.m_RDblClickDelegate = null;
			this.m_DblClickDelegate = null;
			this.m_ClickDelegate = null;
			this.m_KillFocusDelegate = null;
			this.m_SetFocusDelegate = null;
			this.m_DestroyDelegate = null;
			this.m_CreateDelegate = null;
			this.m_PropsChangeDelegate = null;
			this.m_ShowPropsDelegate = null;
			this.m_ModifiedChangeDelegate = null;
			this.m_ViewChangeDelegate = null;
			this.m_SelChangeDelegate = null;
			this.m_VScrollDelegate = null;
			this.m_HScrollDelegate = null;
			this.m_ChangeDelegate = null;
		}
	}
}
