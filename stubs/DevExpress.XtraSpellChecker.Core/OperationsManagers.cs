// Stand-in for the text-operations managers of the spell-checker core library. A
// TextOperationsManager changes the text of one WinForms text box (replace or delete a range) and
// keeps what the user chose to ignore: one occurrence (by its place and word) or a word everywhere
// (in the checker's ignore list). A CheckAsYouTypeOperationsManager also checks the box whenever its
// text changes, keeps the errors found and adds words to the checker's custom dictionary.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraSpellChecker.Strategies {
	public class TextOperationsManager {
		SpellCheckerBase spellChecker;
		TextBoxBase editControl;
		List<SpellingError> ignoredOnce = new List<SpellingError>();
		public TextOperationsManager(SpellCheckerBase spellChecker, TextBoxBase editControl) {
			this.spellChecker = spellChecker;
			this.editControl = editControl;
		}
		public SpellCheckerBase SpellChecker { get { return spellChecker; } }
		public TextBoxBase EditControl { get { return editControl; } }
		protected bool IsIgnoredOnce(SpellingError error) {
			return ignoredOnce.Exists(e => e.Start == error.Start && e.Word == error.Word);
		}
		public virtual void ReplaceWord(int start, int finish, string word) {
			string text = editControl.Text;
			editControl.Text = text.Substring(0, start) + word + text.Substring(finish);
			editControl.SelectionStart = start + word.Length;
		}
		/// <summary>Deletes the range together with the blanks before it.</summary>
		public virtual void Delete(int start, int finish) {
			string text = editControl.Text;
			while(start > 0 && (text[start - 1] == ' ' || text[start - 1] == '\t'))
				start--;
			ReplaceWord(start, finish, string.Empty);
		}
		public virtual void IgnoreOnce(int start, int finish, string word) {
			ignoredOnce.Add(new SpellingError(start, finish, word, false));
		}
		public virtual void IgnoreAll(string word) {
			spellChecker.IgnoredWords.Add(word);
		}
	}
	public class CheckAsYouTypeOperationsManager : TextOperationsManager, IDisposable {
		List<SpellingError> errors = new List<SpellingError>();
		public CheckAsYouTypeOperationsManager(SpellCheckerBase spellChecker, TextBoxBase editControl)
			: base(spellChecker, editControl) {
			if(editControl != null) {
				editControl.TextChanged += OnEditTextChanged;
				Check();
			}
		}
		/// <summary>The misspelt and repeated words of the box, from its last check.</summary>
		public List<SpellingError> Errors { get { return errors; } }
		public SpellingError GetErrorAt(int position) {
			return errors.Find(e => e.Start <= position && position <= e.Finish);
		}
		void OnEditTextChanged(object sender, EventArgs e) {
			Check();
		}
		public void Check() {
			errors = SpellChecker.CheckText(EditControl.Text);
			errors.RemoveAll(IsIgnoredOnce);
		}
		public override void IgnoreOnce(int start, int finish, string word) {
			base.IgnoreOnce(start, finish, word);
			Check();
		}
		public override void IgnoreAll(string word) {
			base.IgnoreAll(word);
			Check();
		}
		public void AddToDictionary(int start, int finish, string word) {
			SpellChecker.AddToDictionary(word);
			Check();
		}
		public bool CanAddAddToDictionaryItem() {
			return SpellChecker.CustomDictionary != null;
		}
		public void Dispose() {
			if(EditControl != null)
				EditControl.TextChanged -= OnEditTextChanged;
			errors.Clear();
		}
	}
}
