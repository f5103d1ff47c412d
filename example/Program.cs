using System;
using System.IO;
using System.Windows.Forms;

namespace Example
{
	/// <summary>
	/// Shows the SQL file named on the command line, or a few lines of its own, in a CodeMaxCtl.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			CodeMaxCtl.CodeMaxCtl editor = new CodeMaxCtl.CodeMaxCtl();
			editor.Dock = DockStyle.Fill;
			editor.text = args.Length > 0 ? File.ReadAllText(args[0])
				: "SELECT name, COUNT(*) AS total\nFROM orders\nWHERE total > 10\nGROUP BY name\nORDER BY total DESC;";
			CodeMax.ICodeMaxEvents_SinkHelper events = new CodeMax.ICodeMaxEvents_EventProvider(editor.axCodeMax1).Advise();
			events.m_ChangeDelegate = control => Console.WriteLine("Change: {0} lines", editor.GetLinesCount());
			events.m_KeyDownDelegate = (control, keyCode, shift) =>
			{
				Console.WriteLine("KeyDown: {0}, shift {1}", (Keys)keyCode, shift);
				return false;
			};
			Form form = new Form();
			form.Text = "CodeMaxCtl";
			form.Controls.Add(editor);
			Application.Run(form);
		}
	}
}
