// Stand-in for the CodeMax editor, a native Windows ActiveX control that cannot run here. It is a
// RichTextBox, so that the editing itself is Mono's; it draws no line-number margin.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CodeMax;

namespace AxCodeMax
{
	public class AxCodeMax : RichTextBox, ISupportInitialize
	{
		private readonly SortedSet<int> bookmarks = new SortedSet<int>();
		private string language = "";
		private bool colorSyntax;
		private int highlightedLine = -1;
		private bool modified;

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
			set { modified = value; }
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
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Colour();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyData == (Keys.Control | Keys.F2))
			{
				int line = GetLineFromCharIndex(SelectionStart);
				if (!bookmarks.Remove(line))
					bookmarks.Add(line);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Colours the registered language's keywords as whole words, when ColorSyntax is on and the
		/// language has cmStyleSyntax, and gives the highlighted line its background.
		/// </summary>
		private void Colour()
		{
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
		}
	}
}
