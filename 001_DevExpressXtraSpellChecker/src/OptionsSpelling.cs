/*
 * Declares eight of the OptionsSpellingBase option tests again as protected internal virtual
 * members. Each one just returns the base result, so behaviour stays the same unless a subclass
 * overrides a test.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraSpellChecker.Localization;
using DevExpress.Utils.Serializing;
namespace DevExpress.XtraSpellChecker {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class OptionsSpelling : OptionsSpellingBase {
		protected internal virtual bool IsCheckFromCursorPos() { return base.IsCheckFromCursorPos(); }
		protected internal virtual bool IsCheckSelectedTextFirst() { return base.IsCheckSelectedTextFirst(); }
		protected internal virtual bool IsIgnoreUpperCaseWords() { return base.IsIgnoreUpperCaseWords(); }
		protected internal virtual bool IsIgnoreRepeatedWords() { return base.IsIgnoreRepeatedWords(); }
		protected internal virtual bool IsIgnoreMixedCaseWords() { return base.IsIgnoreMixedCaseWords(); }
		protected internal virtual bool IsIgnoreWordsWithNumbers() { return base.IsIgnoreWordsWithNumbers(); }
		protected internal virtual bool IsIgnoreUrls() { return base.IsIgnoreUrls(); }
		protected internal virtual bool IsIgnoreEmails() { return base.IsIgnoreEmails(); }
	}
}
