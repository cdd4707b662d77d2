// Stand-in for the spelling commands of the spell-checker core library: a command acts on one
// word (Word, found in the text from Start up to Finish) through a text-operations manager.
// DoCommand runs it; Caption and Enabled are what a menu shows.
using DevExpress.XtraSpellChecker.Strategies;

namespace DevExpress.XtraSpellChecker {
	public enum SpellCheckOperation { AddToDictionary, Ignore, IgnoreAll }
	public abstract class SpellCheckerCommand {
		TextOperationsManager operationsManager;
		protected SpellCheckerCommand(TextOperationsManager operationsManager) {
			this.operationsManager = operationsManager;
		}
		protected TextOperationsManager OperationsManager { get { return operationsManager; } }
		public int Start { get; set; }
		public int Finish { get; set; }
		public string Word { get; set; }
		public abstract string Caption { get; }
		public virtual bool Enabled { get { return true; } }
		public void DoCommand() {
			DoCommandCore();
		}
		protected abstract void DoCommandCore();
	}
	/// <summary>Puts Suggestion in place of the word; an empty suggestion deletes it.</summary>
	public abstract class SpellCheckerChangeCommand : SpellCheckerCommand {
		protected SpellCheckerChangeCommand(TextOperationsManager operationsManager)
			: base(operationsManager) {
		}
		public string Suggestion { get; set; }
		protected override void DoCommandCore() {
			OperationsManager.ReplaceWord(Start, Finish, Suggestion ?? string.Empty);
		}
	}
	/// <summary>The disabled menu line shown when a word has no suggestions.</summary>
	public abstract class SpellCheckerNoSuggestionsCommand : SpellCheckerCommand {
		protected SpellCheckerNoSuggestionsCommand(TextOperationsManager operationsManager)
			: base(operationsManager) {
		}
		public override bool Enabled { get { return false; } }
		protected override void DoCommandCore() {
		}
	}
}
