/*
 * Provides the menu commands for misspelled or repeated words: change to a suggestion, delete, add
 * to dictionary, ignore once, ignore all and a no-suggestions entry. Each one runs through
 * DoCommandCore on the operations manager passed to its constructor. Change and delete use the
 * as-you-type manager only in the two as-you-type modes and fall back to the base behaviour
 * otherwise. Captions are localized strings, except for change, whose caption is the suggestion
 * itself.
 */
using DevExpress.XtraSpellChecker.Strategies;
using DevExpress.XtraSpellChecker.Native;
using DevExpress.XtraSpellChecker.Localization;
namespace DevExpress.XtraSpellChecker{
	#region WinSpellCheckerChangeCommand
	public class WinSpellCheckerChangeCommand : SpellCheckerChangeCommand {
		SpellChecker spellChecker;
		public WinSpellCheckerChangeCommand(TextOperationsManager operationsManager, SpellChecker spellChecker)
			: base(operationsManager) {
			this.spellChecker = spellChecker;
		}
		/// <summary>
		/// The as cast yields null for any other manager type; it is dereferenced only in the
		/// as-you-type branch.
		/// </summary>
		protected CheckAsYouTypeOperationsManager OperationsManager {
			get { return base.OperationsManager as CheckAsYouTypeOperationsManager; }
		}
		protected override void DoCommandCore() {
			// In either as-you-type mode the Start to Finish span is replaced with Suggestion
			// directly, and the base command is skipped.
			if(SpellChecker.IsCheckAsYouTypeMode || SpellChecker.IsCheckAsYouTypeAndDialogMode) {
				OperationsManager.ReplaceWord(Start, Finish, Suggestion);
				return;
			}
			base.DoCommandCore();
		}
		public SpellChecker SpellChecker { get { return spellChecker; } }
		public override string Caption {
			get {
				// The menu item shows the replacement word, for example "their" for a misspelled
				// "thier".
				return Suggestion;
			}
		}
	}
	#endregion
	#region WinSpellCheckerDeleteCommand
	/// <summary>
	/// Derives from the change command, so it inherits Start, Finish and the base fallback for
	/// modes other than as-you-type.
	/// </summary>
	public class WinSpellCheckerDeleteCommand : SpellCheckerChangeCommand {
		SpellChecker spellChecker;
		public WinSpellCheckerDeleteCommand(TextOperationsManager operationsManager, SpellChecker spellChecker)
			: base(operationsManager) {
			this.spellChecker = spellChecker;
		}
		protected CheckAsYouTypeOperationsManager OperationsManager {
			get { return base.OperationsManager as CheckAsYouTypeOperationsManager; }
		}
		protected override void DoCommandCore() {
			if(SpellChecker.IsCheckAsYouTypeMode || SpellChecker.IsCheckAsYouTypeAndDialogMode) {
				OperationsManager.Delete(Start, Finish);
				return;
			}
			base.DoCommandCore();
		}
		public SpellChecker SpellChecker { get { return spellChecker; } }
		public override string Caption {
			get {
				// A new localizer is created each time the caption is read.
				SpellCheckerResLocalizer localizer = new SpellCheckerResLocalizer();
				return localizer.GetLocalizedString(SpellCheckerStringId.MnuDeleteRepeatedWord);
			}
		}
	}
	#endregion
	#region WinSpellCheckerAddToDictionaryCommand
	public class WinSpellCheckerAddToDictionaryCommand : SpellCheckerCommand {
		public WinSpellCheckerAddToDictionaryCommand(TextOperationsManager operationsManager)
			: base(operationsManager) {
		}
		protected CheckAsYouTypeOperationsManager OperationsManager {
			get { return base.OperationsManager as CheckAsYouTypeOperationsManager; }
		}
		/// <summary>
		/// Unlike change and delete, this command has no mode check and always goes through the
		/// as-you-type manager.
		/// </summary>
		protected override void DoCommandCore() {
			OperationsManager.AddToDictionary(Start, Finish, Word);
		}
		public SpellCheckOperation Operation { get { return SpellCheckOperation.AddToDictionary; } }
		public override string Caption {
			get {
				SpellCheckerResLocalizer localizer = new SpellCheckerResLocalizer();
				return localizer.GetLocalizedString(SpellCheckerStringId.MnuAddtoDictionaryCaption);
			}
		}
		/// <summary>
		/// Enabled asks the manager each time it is read, so it follows the manager's current
		/// state.
		/// </summary>
		public override bool Enabled { get { return OperationsManager.CanAddAddToDictionaryItem(); } }
	}
	#endregion
	#region WinSpellCheckerIgnoreCommand
	public class WinSpellCheckerIgnoreCommand : SpellCheckerCommand {
		public WinSpellCheckerIgnoreCommand(TextOperationsManager operationsManager)
			: base(operationsManager) {
		}
		protected override void DoCommandCore() {
			// Uses the base OperationsManager, so any TextOperationsManager can serve this
			// command.
			OperationsManager.IgnoreOnce(Start, Finish, Word);
		}
		public SpellCheckOperation Operation { get { return SpellCheckOperation.Ignore; } }
		public override string Caption {
			get {
				SpellCheckerResLocalizer localizer = new SpellCheckerResLocalizer();
				return localizer.GetLocalizedString(SpellCheckerStringId.MnuIgnoreRepeatedWord);
			}
		}
	}
	#endregion
	#region WinSpellCheckerIgnoreAllCommand
	public class WinSpellCheckerIgnoreAllCommand : SpellCheckerCommand {
		public WinSpellCheckerIgnoreAllCommand(TextOperationsManager operationsManager)
			: base(operationsManager) {
		}
		protected override void DoCommandCore() {
			// Only the word is passed, not the Start and Finish span.
			OperationsManager.IgnoreAll(Word);
		}
		public SpellCheckOperation Operation { get { return SpellCheckOperation.IgnoreAll; } }
		public override string Caption {
			get {
				SpellCheckerResLocalizer localizer = new SpellCheckerResLocalizer();
				return localizer.GetLocalizedString(SpellCheckerStringId.MnuIgnoreAllItemCaption);
			}
		}
	}
	#endregion
	#region WinSpellCheckerNoSuggestionsCommand
	/// <summary>
	/// Only the caption is overridden; execution comes from the base command.
	/// </summary>
	public class WinSpellCheckerNoSuggestionsCommand : SpellCheckerNoSuggestionsCommand {
		public WinSpellCheckerNoSuggestionsCommand(TextOperationsManager operationsManager) : base(operationsManager) {
		}
		public override string Caption {
			get {
				SpellCheckerResLocalizer localizer = new SpellCheckerResLocalizer();
				return localizer.GetLocalizedString(SpellCheckerStringId.MnuNoSuggestionsCaption);
			}
		}
	}
	#endregion
}
