// Stand-in for the CodeMax editor, a native Windows ActiveX control that cannot run here. It is a
// RichTextBox, so that the editing itself is Mono's; it draws no line-number margin.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CodeMax;

namespace AxCodeMax
{
	/// <summary>
	/// Calls every sink connected for ICodeMaxEvents; ShowProps, PropsChange, ViewChange,
	/// DeleteLine, CmdFailure, RegisteredCmd, OvertypeChange and FindWrapped are not raised.
	/// </summary>
	public class AxCodeMax : RichTextBox, ISupportInitialize, CodeMax.CodeMax, IConnectionPointContainer, IConnectionPoint
	{
		private readonly Dictionary<int, ICodeMaxEvents> sinks = new Dictionary<int, ICodeMaxEvents>();
		private int lastCookie;
		private readonly SortedSet<int> bookmarks = new SortedSet<int>();
		private string language = "";
		private bool colorSyntax;
		private int highlightedLine = -1;
		private bool modified;
		private bool colouring;

		public AxCodeMax()
		{
			WordWrap = false;
		}

		public AxHost.State OcxState { get; set; }
		public bool LineNumbering { get; set; }
		public int LineNumberStart { get; set; }
		public cmLineNumStyle LineNumberStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// The name the language is registered under in the globals, matched exactly.
		/// </summary>
		public string Language
		{
			get { return language; }
			set { language = value; Colour(); }
		}

		public bool ColorSyntax
		{
			get { return colorSyntax; }
			set { colorSyntax = value; Colour(); }
		}

		/// <summary>
		/// The line shown with a coloured background, -1 for none.
		/// </summary>
		public int HighlightedLine
		{
			get { return highlightedLine; }
			set { highlightedLine = value; Colour(); }
		}

		public new bool Modified
		{
			get { return modified; }
			set
			{
				if (modified != value)
				{
					modified = value;
					Raise(sink => sink.ModifiedChange(this));
				}
			}
		}

		/// <summary>
		/// An empty editor has one empty line.
		/// </summary>
		public int LineCount
		{
			get { return TextLines().Length; }
		}

		public string GetLine(int line)
		{
			return TextLines()[line];
		}

		/// <summary>
		/// The bookmarked line indexes, ascending; Ctrl+F2 toggles the caret's line.
		/// </summary>
		public void GetAllBookmarks(out Array bookmarkedLines)
		{
			bookmarkedLines = bookmarks.ToArray();
		}

		private string[] TextLines()
		{
			return Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Modified = true;
			Colour();
			Raise(sink => sink.Change(this));
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			if (!colouring)
				Raise(sink => sink.SelChange(this));
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Raise(sink => sink.SetFocus(this));
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Raise(sink => sink.KillFocus(this));
		}

		protected override void OnHScroll(EventArgs e)
		{
			base.OnHScroll(e);
			if (!colouring)
				Raise(sink => sink.HScroll(this));
		}

		protected override void OnVScroll(EventArgs e)
		{
			base.OnVScroll(e);
			if (!colouring)
				Raise(sink => sink.VScroll(this));
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			Raise(sink => sink.Destroy(this));
			base.OnHandleDestroyed(e);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Colour();
			Raise(sink => sink.Create(this));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int shift = ShiftState(e.Modifiers);
			if (Raise(sink => sink.KeyDown(this, (int)e.KeyCode, shift)) || e.KeyCode == Keys.Enter && Raise(sink => sink.Return(this)))
				e.SuppressKeyPress = true;
			else if (e.KeyData == (Keys.Control | Keys.F2))
			{
				int line = GetLineFromCharIndex(SelectionStart);
				if (!bookmarks.Remove(line))
					bookmarks.Add(line);
				e.Handled = true;
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			Raise(sink => sink.KeyUp(this, (int)e.KeyCode, ShiftState(e.Modifiers)));
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (Raise(sink => sink.KeyPress(this, e.KeyChar, ShiftState(ModifierKeys))))
				e.Handled = true;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Raise(sink => sink.MouseDown(this, ButtonState(e.Button), ShiftState(ModifierKeys), e.X, e.Y));
			if (e.Clicks == 2 && e.Button == MouseButtons.Left)
				Raise(sink => sink.DblClick(this));
			else if (e.Clicks == 2 && e.Button == MouseButtons.Right)
				Raise(sink => sink.RDblClick(this));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Raise(sink => sink.MouseMove(this, ButtonState(e.Button), ShiftState(ModifierKeys), e.X, e.Y));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Raise(sink => sink.MouseUp(this, ButtonState(e.Button), ShiftState(ModifierKeys), e.X, e.Y));
			if (e.Button == MouseButtons.Left)
				Raise(sink => sink.Click(this));
			else if (e.Button == MouseButtons.Right)
				Raise(sink => sink.RClick(this));
		}

		/// <summary>
		/// 1 for Shift, 2 for Ctrl, 4 for Alt.
		/// </summary>
		private static int ShiftState(Keys modifiers)
		{
			return ((modifiers & Keys.Shift) != 0 ? 1 : 0) | ((modifiers & Keys.Control) != 0 ? 2 : 0) | ((modifiers & Keys.Alt) != 0 ? 4 : 0);
		}

		/// <summary>
		/// 1 for the left button, 2 for the right, 4 for the middle.
		/// </summary>
		private static int ButtonState(MouseButtons buttons)
		{
			return ((buttons & MouseButtons.Left) != 0 ? 1 : 0) | ((buttons & MouseButtons.Right) != 0 ? 2 : 0) | ((buttons & MouseButtons.Middle) != 0 ? 4 : 0);
		}

		/// <summary>
		/// Calls every connected sink; true when any of them answers true.
		/// </summary>
		private bool Raise(Func<ICodeMaxEvents, bool> call)
		{
			bool answer = false;
			foreach (ICodeMaxEvents sink in sinks.Values.ToArray())
				answer |= call(sink);
			return answer;
		}

		private void Raise(Action<ICodeMaxEvents> call)
		{
			foreach (ICodeMaxEvents sink in sinks.Values.ToArray())
				call(sink);
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(ICodeMaxEvents).GUID)
				throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
			ppCP = this;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			// EnumConnectionPoints throws in this stub, whereas a COM connection point container
			// hands back an enumerator of its connection points.
			throw new NotImplementedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(ICodeMaxEvents).GUID;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++lastCookie;
			// A sink that does not implement ICodeMaxEvents makes this cast throw
			// InvalidCastException in this stub, whereas a COM connection point turns it away with
			// an error result.
			sinks.Add(pdwCookie, (ICodeMaxEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			// A cookie that was never handed out is silently ignored in this stub, whereas a COM
			// connection point's Unadvise reports an error for it.
			sinks.Remove(dwCookie);
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			// EnumConnections throws in this stub, whereas a COM connection point enumerates its
			// current connections.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Colours the registered language's keywords as whole words, when ColorSyntax is on and the
		/// language has cmStyleSyntax, and gives the highlighted line its background.
		/// </summary>
		private void Colour()
		{
			colouring = true;
			int start = SelectionStart, length = SelectionLength;
			SelectAll();
			SelectionColor = ForeColor;
			SelectionBackColor = BackColor;
			Language lang;
			if (colorSyntax && GlobalsClass.Languages.TryGetValue(language, out lang) && lang.Style == cmLangStyle.cmStyleSyntax)
			{
				string[] words = (lang.Keywords ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
				string pattern = @"\b(?:" + string.Join("|", words.OrderByDescending(w => w.Length).Select(Regex.Escape)) + @")\b";
				foreach (Match match in Regex.Matches(Text, pattern, lang.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase))
				{
					Select(match.Index, match.Length);
					SelectionColor = Color.Blue;
				}
			}
			if (highlightedLine >= 0 && highlightedLine < LineCount)
			{
				Select(GetFirstCharIndexFromLine(highlightedLine), GetLine(highlightedLine).Length);
				SelectionBackColor = Color.Yellow;
			}
			Select(start, length);
			colouring = false;
		}
	}
}
