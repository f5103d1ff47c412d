// Stand-in for the language registry of the CodeMax editor, a native Windows ActiveX control that
// cannot run here.
using System.Collections.Generic;

namespace CodeMax
{
	/// <summary>
	/// The languages that every editor of the process shares, kept by their exact names.
	/// </summary>
	public class GlobalsClass : IGlobals
	{
		internal static readonly Dictionary<string, Language> Languages = new Dictionary<string, Language>();

		public void UnregisterAllLanguages()
		{
			Languages.Clear();
		}

		public void RegisterLanguage(string Name, Language Lang)
		{
			Languages[Name] = Lang;
		}
	}

	public class LanguageClass : Language
	{
		public bool CaseSensitive { get; set; }
		public string Keywords { get; set; }
		public string TerminatorChar { get; set; }
		public cmLangStyle Style { get; set; }
	}
}
