/*
 * Tests the CodeMaxCtl wrapper, each on a fresh control that xUnit builds per test through the
 * field initializer. Each test sets text, then checks colouring, line reading, Ctrl+F2 bookmarks,
 * the highlighted line, the Modified flag, or sinks connected through the event provider.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono wants one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CodeMaxCtl.Tests
{
	public class CodeMaxCtlTests
	{
		private readonly CodeMaxCtl ctl = new CodeMaxCtl();

		/// <summary>
		/// Calls the protected OnKeyDown through reflection, so a key press reaches the editor
		/// without a window or message loop.
		/// </summary>
		private static void Press(Control editor, Keys keys)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(editor, new object[] { new KeyEventArgs(keys) });
		}

		/// <summary>
		/// Selects the one character at index and reads its colour, so any earlier selection is
		/// lost.
		/// </summary>
		private Color ColourAt(int index)
		{
			ctl.axCodeMax1.Select(index, 1);
			return ctl.axCodeMax1.SelectionColor;
		}

		[Fact]
		public void EditorIsSetUpForSqlWithLineNumbersAndColouring()
		{
			Assert.Equal("JalvabexSQL", ctl.axCodeMax1.Language);
			Assert.True(ctl.axCodeMax1.LineNumbering);
			Assert.Equal(0, ctl.axCodeMax1.LineNumberStart);
			Assert.Equal(CodeMax.cmLineNumStyle.cmDecimal, ctl.axCodeMax1.LineNumberStyle);
			Assert.True(ctl.axCodeMax1.ColorSyntax);

			// In the first line, index 0 is select and 12 is from, both keywords, while 7 is name
			// and 17 starts selected, which stays plain because only whole words count.
			ctl.text = "select name from selected\nalter  table t";
			Assert.NotEqual(ctl.axCodeMax1.ForeColor, ColourAt(0));
			Assert.Equal(ctl.axCodeMax1.ForeColor, ColourAt(7));
			Assert.Equal(ctl.axCodeMax1.ForeColor, ColourAt(17));
			Assert.NotEqual(ctl.axCodeMax1.ForeColor, ColourAt(12));
		}

		[Fact]
		public void TextAndItsLength()
		{
			ctl.text = "SELECT 1";
			Assert.Equal("SELECT 1", ctl.text);
			Assert.Equal(8, ctl.TextLength);
		}

		[Fact]
		public void LinesAreCountedAndReadFromZero()
		{
			// Both \r\n and \n end a line.
			ctl.text = "SELECT a\r\nFROM b\nWHERE c";
			Assert.Equal(3, ctl.GetLinesCount());
			Assert.Equal(new[] { "SELECT a", "FROM b", "WHERE c" }, ctl.GetLines());
			Assert.Equal("FROM b", ctl.GetLine(1));

			ctl.text = "";
			Assert.Equal(new[] { "" }, ctl.GetLines());
		}

		[Fact]
		public void CtrlF2TogglesBookmarksOnTheCaretLine()
		{
			ctl.text = "SELECT a\nFROM b\nWHERE c";
			ctl.axCodeMax1.Select(ctl.axCodeMax1.GetFirstCharIndexFromLine(2) + 1, 0);
			Press(ctl.axCodeMax1, Keys.Control | Keys.F2);
			ctl.axCodeMax1.Select(0, 0);
			Press(ctl.axCodeMax1, Keys.Control | Keys.F2);
			Array bookmarks;
			ctl.GetAllBookmarks(out bookmarks);
			Assert.Equal(new[] { 0, 2 }, bookmarks);

			Press(ctl.axCodeMax1, Keys.Control | Keys.F2);
			ctl.GetAllBookmarks(out bookmarks);
			Assert.Equal(new[] { 2 }, bookmarks);
		}

		[Fact]
		public void HighlightedLineIsShownAndHandedBack()
		{
			ctl.text = "SELECT a\nFROM b";
			// -1 means no line is highlighted.
			Assert.Equal(-1, ctl.HighlightedLine);
			ctl.HighlightedLine = 1;
			Assert.Equal(1, ctl.HighlightedLine);
			ctl.axCodeMax1.Select(9, 1);
			Assert.NotEqual(ctl.axCodeMax1.BackColor, ctl.axCodeMax1.SelectionBackColor);
		}

		[Fact]
		public void ModifiedIsClearedAndSetAgainByTheNextEdit()
		{
			ctl.text = "SELECT a";
			Assert.True(ctl.Modified);
			ctl.Modified = false;
			Assert.False(ctl.Modified);
			ctl.text = "SELECT b";
			Assert.True(ctl.Modified);
		}

		[Fact]
		public void ChangeReachesAConnectedSinkUntilItIsDisconnected()
		{
			CodeMax.ICodeMaxEvents_EventProvider provider = new CodeMax.ICodeMaxEvents_EventProvider(ctl.axCodeMax1);
			CodeMax.ICodeMaxEvents_SinkHelper sink = provider.Advise();
			CodeMax.CodeMax control = null;
			int changes = 0;
			sink.m_ChangeDelegate = editor => { control = editor; changes++; };
			ctl.text = "SELECT 1";
			Assert.Same(ctl.axCodeMax1, control);
			Assert.Equal(1, changes);

			provider.Unadvise(sink);
			ctl.text = "SELECT 2";
			Assert.Equal(1, changes);
		}

		[Fact]
		public void KeyDownAnswersFalseWithoutAHandlerAndTheHandlersAnswerWithOne()
		{
			ctl.text = "SELECT a";
			// With no KeyDown handler, Ctrl+F2 still sets the bookmark; once the handler answers
			// true, the key is not acted on, so the bookmark stays, and the test expects 2 as the
			// shift state for Control.
			CodeMax.ICodeMaxEvents_SinkHelper sink = new CodeMax.ICodeMaxEvents_EventProvider(ctl.axCodeMax1).Advise();
			Press(ctl.axCodeMax1, Keys.Control | Keys.F2);
			Array bookmarks;
			ctl.GetAllBookmarks(out bookmarks);
			Assert.Equal(new[] { 0 }, bookmarks);

			int shift = 0;
			sink.m_KeyDownDelegate = (editor, keyCode, shiftState) => { shift = shiftState; return true; };
			Press(ctl.axCodeMax1, Keys.Control | Keys.F2);
			ctl.GetAllBookmarks(out bookmarks);
			Assert.Equal(new[] { 0 }, bookmarks);
			Assert.Equal(2, shift);
		}
	}
}
