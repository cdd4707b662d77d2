// Stand-in for the spelling options of the spell-checker core library: each Is... check reports
// the option of the same name.
namespace DevExpress.XtraSpellChecker {
	public class OptionsSpellingBase {
		public bool CheckFromCursorPos { get; set; }
		public bool CheckSelectedTextFirst { get; set; }
		public bool IgnoreUpperCaseWords { get; set; }
		public bool IgnoreRepeatedWords { get; set; }
		public bool IgnoreMixedCaseWords { get; set; }
		public bool IgnoreWordsWithNumbers { get; set; }
		public bool IgnoreUrls { get; set; }
		public bool IgnoreEmails { get; set; }
		protected bool IsCheckFromCursorPos() { return CheckFromCursorPos; }
		protected bool IsCheckSelectedTextFirst() { return CheckSelectedTextFirst; }
		protected bool IsIgnoreUpperCaseWords() { return IgnoreUpperCaseWords; }
		protected bool IsIgnoreRepeatedWords() { return IgnoreRepeatedWords; }
		protected bool IsIgnoreMixedCaseWords() { return IgnoreMixedCaseWords; }
		protected bool IsIgnoreWordsWithNumbers() { return IgnoreWordsWithNumbers; }
		protected bool IsIgnoreUrls() { return IgnoreUrls; }
		protected bool IsIgnoreEmails() { return IgnoreEmails; }
	}
}
