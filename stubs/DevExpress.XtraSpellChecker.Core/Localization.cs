// Stand-in for the localization and serialization helpers of the spell-checker core library: the
// English texts of the menu captions the commands show, a property description attribute that
// takes a resource-style name, and the marker attribute for properties saved with a layout.
using System;
using System.ComponentModel;

namespace DevExpress.XtraSpellChecker.Localization {
	public enum SpellCheckerStringId {
		MnuNoSuggestionsCaption,
		MnuAddtoDictionaryCaption,
		MnuIgnoreRepeatedWord,
		MnuIgnoreAllItemCaption,
		MnuDeleteRepeatedWord
	}
	public class SpellCheckerResLocalizer {
		public string GetLocalizedString(SpellCheckerStringId id) {
			switch(id) {
				case SpellCheckerStringId.MnuNoSuggestionsCaption: return "(no spelling suggestions)";
				case SpellCheckerStringId.MnuAddtoDictionaryCaption: return "Add to Dictionary";
				case SpellCheckerStringId.MnuIgnoreRepeatedWord: return "Ignore Repeated Word";
				case SpellCheckerStringId.MnuIgnoreAllItemCaption: return "Ignore All";
				case SpellCheckerStringId.MnuDeleteRepeatedWord: return "Delete Repeated Word";
			}
			return id.ToString();
		}
	}
}
namespace DevExpress.XtraSpellChecker {
	/// <summary>A property description given by name (e.g. "CheckAsYouTypeOptionsColor").</summary>
	[AttributeUsage(AttributeTargets.All)]
	public class DevExpressXtraSpellCheckerLocalizedDescriptionAttribute : DescriptionAttribute {
		public DevExpressXtraSpellCheckerLocalizedDescriptionAttribute(string name) : base(name) {
		}
	}
}
namespace DevExpress.Utils.Serializing {
	/// <summary>Marks a property that is saved with and restored from a layout.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class XtraSerializablePropertyAttribute : Attribute {
	}
}
