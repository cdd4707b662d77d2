/*
 * Holds the check-as-you-type settings, with defaults of five suggestions, the spell check form
 * shown, a red wavy underline and container checking off. Only changes to Color, UnderlineStyle
 * and CheckControlsInParentContainer raise OptionChanged, so listeners can re-apply them.
 * SuggestionCount and ShowSpellCheckForm are stored without notice. The properties are marked for
 * Xtra serialization and expand in a property grid through ExpandableObjectConverter.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Serializing;
namespace DevExpress.XtraSpellChecker {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CheckAsYouTypeOptions {
		/// <summary>
		/// Starts at 5 to match the DefaultValue attribute; the setter stores any int, zero or
		/// negative included.
		/// </summary>
		int suggestionCount = 5;
		[
		DefaultValue(5),
		XtraSerializableProperty(),
		DevExpressXtraSpellCheckerLocalizedDescription("CheckAsYouTypeOptionsSuggestionCount")
		]
		public int SuggestionCount {
			get { return suggestionCount; }
			set {
				// Assigning the current value does nothing; this property raises no change event
				// either way.
				if(suggestionCount != value) {
					suggestionCount = value; 
				}
			}
		}
		protected internal bool ShouldSerializeSuggestionsCount() { return SuggestionCount != 5; }
		bool showSpellCheckForm = true;
		
		[
		XtraSerializableProperty(),
		DefaultValue(true),
		DevExpressXtraSpellCheckerLocalizedDescription("CheckAsYouTypeOptionsShowSpellCheckForm")
		]
		public bool ShowSpellCheckForm {
			get { return showSpellCheckForm; }
			set {
				if(showSpellCheckForm != value) {
					showSpellCheckForm = value;
				}
			}
		}
		protected internal bool ShouldSerializeShowSpellCheckForm() { return ShowSpellCheckForm != true; }
		/// <summary>
		/// No DefaultValue attribute is possible here because attribute arguments must be
		/// constants, so ShouldSerializeColor decides whether the color is written.
		/// </summary>
		Color color = Color.Red;
		[
		XtraSerializableProperty(),
		DevExpressXtraSpellCheckerLocalizedDescription("CheckAsYouTypeOptionsColor")
		]
		public Color Color {
			get { return color; }
			set {
				// The event fires only on a real change, so setting the same color does not make
				// listeners walk their controls again.
				if(color != value) {
					color = value;
					OnOptionChanged();
				}
			}
		}
		protected internal bool ShouldSerializeColor() { return Color != Color.Red; }
		UnderlineStyle underlineStyle = UnderlineStyle.WavyLine;
		[
		XtraSerializableProperty(),
		DefaultValue(UnderlineStyle.WavyLine),
		DevExpressXtraSpellCheckerLocalizedDescription("CheckAsYouTypeOptionsUnderlineStyle")
		]
		public UnderlineStyle UnderlineStyle {
			get { return underlineStyle; }
			set {
				if(underlineStyle != value) {
					underlineStyle = value;
					OnOptionChanged();
				}
			}
		}
		protected internal bool ShouldSerializeErrorStyle() { return UnderlineStyle != UnderlineStyle.WavyLine; }
		bool checkControlsInParentContainer = false;
		[
		XtraSerializableProperty(),
		DefaultValue(false),
		DevExpressXtraSpellCheckerLocalizedDescription("CheckAsYouTypeOptionsCheckControlsInParentContainer")
		]
		public bool CheckControlsInParentContainer {
			get { return checkControlsInParentContainer; }
			set {
				if(checkControlsInParentContainer != value) {
					checkControlsInParentContainer = value;
					OnOptionChanged();
				}
			}
		}
		/// <summary>
		/// The default is false, so the flag itself tells whether the value differs from the
		/// default.
		/// </summary>
		protected internal bool ShouldSerializeCheckControlsInParentContainer() { return CheckControlsInParentContainer; }
		/// <summary>
		/// Backing delegate for the explicit add and remove accessors; it is null while nothing is
		/// subscribed.
		/// </summary>
		EventHandler onOptionChanged;
		[Browsable(false)]
		public event EventHandler OptionChanged { add { onOptionChanged += value; } remove { onOptionChanged -= value; } }
		protected virtual void RaiseOptionsChangedHandler(EventArgs e) {
			// The null check keeps raising the event with no subscribers from throwing
			// NullReferenceException.
			if(onOptionChanged != null)
				onOptionChanged(this, e);
		}
		protected virtual void OnOptionChanged() {
			RaiseOptionsChangedHandler(EventArgs.Empty);
		}
	}
}
