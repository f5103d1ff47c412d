/*
 * Declares the managed side of the CodeMax editor's COM interface: the editor, its languages and
 * its global settings as interfaces, its command and style codes as enums, and an IDispatch event
 * interface whose methods the control calls by DispId. Every event method takes the editor that
 * raised it as its first argument, and some add ints or enum codes after it. A delegate type
 * follows for each event method, with the same parameters and return type, so a managed handler
 * can be written against one event's exact signature.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Reflection;

namespace CodeMax
{

	/// <summary>
	/// The editor control itself; every event hands the editor that raised it in as Control.
	/// </summary>
	public interface CodeMax
	{
	}

	/// <summary>
	/// The control's command and error codes, passed on as the control sends them.
	/// </summary>
	public enum cmCommand
	{
	}

	/// <summary>
	/// In this file, error codes reach managed code only through CmdFailure, next to the cmCommand
	/// that failed. They arrive as integers, so a code with no named member here still converts to
	/// the enum.
	/// </summary>
	public enum cmCommandErr
	{
	}

	/// <summary>
	/// The type of Language.Style.
	/// </summary>
	public enum cmLangStyle
	{
		/// <summary>
		/// The only named style, and as the first member it holds 0, the default, so an unset style
		/// reads as cmStyleSyntax.
		/// </summary>
		cmStyleSyntax
	}

	/// <summary>
	/// Line-number format codes; cmDecimal is the one named value and, as the first member, equals
	/// 0.
	/// </summary>
	public enum cmLineNumStyle
	{
		cmDecimal
	}

	/// <summary>
	/// A language's keywords, one a line, and how the editor colours them.
	/// </summary>
	public interface Language
	{
		bool CaseSensitive { get; set; }
		/// <summary>
		/// Set as a single string with each keyword on its own line, not as a collection.
		/// </summary>
		string Keywords { get; set; }
		/// <summary>
		/// Declared as a string, so the terminator is passed as text even when it is one character.
		/// </summary>
		string TerminatorChar { get; set; }
		/// <summary>
		/// Takes a cmLangStyle, whose only named value is cmStyleSyntax.
		/// </summary>
		cmLangStyle Style { get; set; }
	}

	/// <summary>
	/// Settings shared by every editor of the process, among them the languages registered by name.
	/// </summary>
	public interface IGlobals
	{
		/// <summary>
		/// Removes the languages registered under every name at once, and since these globals are
		/// shared, every editor in the process loses them together.
		/// </summary>
		void UnregisterAllLanguages();
		/// <summary>
		/// Binds Lang to Name in the process-wide settings, so that name is visible to every
		/// editor, not only the caller's.
		/// </summary>
		void RegisterLanguage(string Name, Language Lang);
	}

	/// <summary>
	/// ComImport marks the interface as defined by COM, and the Guid is how the control identifies
	/// it, so the Guid must not change. Because of InterfaceIsIDispatch, calls arrive through
	/// IDispatch::Invoke carrying a DispId rather than by vtable slot, so the order of members here
	/// does not decide which method runs.
	/// </summary>
	[ComImport]
	[Guid("ECEDB959-AC41-11D2-AB20-000000000000")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Change")]
	public interface ICodeMaxEvents
	{
		/// <summary>
		/// DispId 0 is the dispatch value member, which is why DefaultMember names Change. Only the
		/// editor is passed, so any detail of the change has to be asked of Control.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void Change([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		/// <summary>
		/// Passes no scroll position, only the editor.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void HScroll([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void VScroll([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		/// <summary>
		/// Passes no selection range, only the editor.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void SelChange([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void ViewChange([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void ModifiedChange([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		/// <summary>
		/// ShowProps is the first event with a bool result. PreserveSig keeps that bool as the
		/// method's own return instead of mapping it to an HRESULT, so the value the sink returns
		/// is what the control receives.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool ShowProps([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void PropsChange([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		/// <summary>
		/// Create and Destroy, DispIds 8 and 9, each pass only the editor.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void Create([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void Destroy([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void SetFocus([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void KillFocus([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		/// <summary>
		/// Returns bool like ShowProps, so the control receives the sink's answer.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool Click([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool DblClick([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void RDblClick([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool Return([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool RClick([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		/// <summary>
		/// Passes a line number and an int item value with the editor; both arrive as plain ints.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void DeleteLine([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int lLine, [In] int lItemData);

		/// <summary>
		/// Reports which command failed and its error code together. Both enums cross as their
		/// integer values.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool CmdFailure([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] cmCommand lCmd, [In] cmCommandErr lErrCode);

		/// <summary>
		/// Passes the command alone, with no error code.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void RegisteredCmd([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] cmCommand lCmd);

		/// <summary>
		/// KeyDown and KeyUp pass KeyCode and a Shift int; KeyPress below passes KeyAscii in its
		/// place.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool KeyDown([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int KeyCode, [In] int Shift);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool KeyUp([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int KeyCode, [In] int Shift);

		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool KeyPress([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int KeyAscii, [In] int Shift);

		/// <summary>
		/// Each mouse event passes Button, Shift, X and Y as ints, in that order.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool MouseDown([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int Button, [In] int Shift, [In] int X, [In] int Y);

		/// <summary>
		/// MouseMove carries DispId 25 while MouseUp, declared after it, carries 24. Binding goes
		/// by DispId, so the order of declaration is harmless, but changing either id would send
		/// the control's calls to the other method.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool MouseMove([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int Button, [In] int Shift, [In] int X, [In] int Y);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool MouseUp([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int Button, [In] int Shift, [In] int X, [In] int Y);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		void OvertypeChange([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

		/// <summary>
		/// Passes the command and a bool, which travels through IDispatch as a VARIANT_BOOL.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		
		bool FindWrapped([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] cmCommand lCmd, [In] bool bForward);
	}

	/// <summary>
	/// Each delegate mirrors one event method in parameters and return type. ComVisible(false)
	/// keeps them out of anything exported to COM, so they serve managed code only.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICodeMaxEvents_ChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	/// <summary>
	/// Returns bool because Click does, so a handler's answer has a place to go.
	/// </summary>
	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_ClickEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	/// <summary>
	/// Same two enum parameters as CmdFailure, which arrive as their integer values.
	/// </summary>
	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_CmdFailureEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] cmCommand lCmd, [In] cmCommandErr lErrCode);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_CreateEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_DblClickEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	/// <summary>
	/// Carries the line number and the item value as ints, as DeleteLine does.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICodeMaxEvents_DeleteLineEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int lLine, [In] int lItemData);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_DestroyEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	/// <summary>
	/// The bool parameter here matches the one FindWrapped receives.
	/// </summary>
	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_FindWrappedEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] cmCommand lCmd, [In] bool bForward);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_HScrollEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_KeyDownEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int KeyCode, [In] int Shift);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_KeyPressEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int KeyAscii, [In] int Shift);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_KeyUpEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int KeyCode, [In] int Shift);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_KillFocusEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_ModifiedChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	/// <summary>
	/// The three mouse delegates share one parameter list, so they differ only in which event they
	/// match.
	/// </summary>
	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_MouseDownEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int Button, [In] int Shift, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_MouseMoveEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int Button, [In] int Shift, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_MouseUpEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] int Button, [In] int Shift, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_OvertypeChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_PropsChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_RClickEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_RDblClickEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_RegisteredCmdEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control, [In] cmCommand lCmd);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_ReturnEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_SelChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_SetFocusEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate bool ICodeMaxEvents_ShowPropsEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	[ComVisible(false)]
	public delegate void ICodeMaxEvents_VScrollEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);

	/// <summary>
	/// The last delegate, matching ViewChange, which passes only the editor.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICodeMaxEvents_ViewChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] CodeMax Control);
}
