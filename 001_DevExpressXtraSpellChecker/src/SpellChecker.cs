using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSpellChecker.Strategies;
using DevExpress.XtraSpellChecker.Menu;
namespace DevExpress.XtraSpellChecker {
	/// <summary>
	/// The WinForms spell checker that the options, the focus watcher and the context-menu commands
	/// work with. It checks a text box as the user types once the box gets the focus (through
	/// Manager), and a right click on a flagged word opens the spelling menu of the commands that
	/// apply to it.
	/// </summary>
	public class SpellChecker : SpellCheckerBase {
		CheckAsYouTypeOptions checkAsYouTypeOptions = new CheckAsYouTypeOptions();
		SpellCheckMode spellCheckMode = SpellCheckMode.AsYouType;
		CheckAsYouTypeOperationsManager manager;
		public SpellChecker() {
			manager = new CheckAsYouTypeOperationsManager(this, null);
		}
		public CheckAsYouTypeOptions CheckAsYouTypeOptions { get { return checkAsYouTypeOptions; } }
		public SpellCheckMode SpellCheckMode { get { return spellCheckMode; } set { spellCheckMode = value; } }
		public bool IsCheckAsYouTypeMode { get { return SpellCheckMode == SpellCheckMode.AsYouType && !CheckAsYouTypeOptions.ShowSpellCheckForm; } }
		public bool IsCheckAsYouTypeAndDialogMode { get { return SpellCheckMode == SpellCheckMode.AsYouType && CheckAsYouTypeOptions.ShowSpellCheckForm; } }
		/// <summary>The manager of the text box being checked as the user types; its EditControl is null when none is.</summary>
		public CheckAsYouTypeOperationsManager Manager { get { return manager; } }
		public bool CanCheckControlQuiet(Control control) {
			return control is TextBoxBase;
		}
		/// <summary>Every checked control shows the spelling menu (nothing turns it off for one).</summary>
		public bool GetShowSpellCheckMenu(Control control) {
			return true;
		}
		public void SubscribeToTextEditEvent(Control control) {
			control.MouseUp += new MouseEventHandler(OnTextEditMouseUp);
		}
		public void UnsubscribeFromTextEditEvent(Control control) {
			control.MouseUp -= new MouseEventHandler(OnTextEditMouseUp);
		}
		public void CheckControlWhenGotFocus(Control control) {
			if(object.ReferenceEquals(control, Manager.EditControl) || !CanCheckControlQuiet(control))
				return;
			manager.Dispose();
			manager = new CheckAsYouTypeOperationsManager(this, (TextBoxBase)control);
		}
		public void DisposeManager() {
			manager.Dispose();
			manager = new CheckAsYouTypeOperationsManager(this, null);
		}
		void OnTextEditMouseUp(object sender, MouseEventArgs e) {
			TextBoxBase edit = sender as TextBoxBase;
			if(e.Button != MouseButtons.Right || edit == null || !object.ReferenceEquals(edit, Manager.EditControl))
				return;
			List<SpellCheckerCommand> commands = CreateMenuCommands(edit.GetCharIndexFromPosition(e.Location));
			if(commands.Count > 0)
				SpellCheckerMenu.Create(commands).Show(edit, e.Location);
		}
		/// <summary>
		/// The spelling menu for the flagged word at a place in the checked box: a change command per
		/// suggestion (or the no-suggestions line), ignore, ignore all and add to dictionary for a
		/// misspelt word; delete and ignore for a repeated one. Empty when no word is flagged there.
		/// </summary>
		public List<SpellCheckerCommand> CreateMenuCommands(int position) {
			List<SpellCheckerCommand> commands = new List<SpellCheckerCommand>();
			SpellingError error = Manager.GetErrorAt(position);
			if(error == null)
				return commands;
			if(error.Repeated)
				commands.Add(new WinSpellCheckerDeleteCommand(Manager, this));
			else {
				foreach(string suggestion in GetSuggestions(error.Word, CheckAsYouTypeOptions.SuggestionCount))
					commands.Add(new WinSpellCheckerChangeCommand(Manager, this) { Suggestion = suggestion });
				if(commands.Count == 0)
					commands.Add(new WinSpellCheckerNoSuggestionsCommand(Manager));
			}
			commands.Add(new WinSpellCheckerIgnoreCommand(Manager));
			if(!error.Repeated) {
				commands.Add(new WinSpellCheckerIgnoreAllCommand(Manager));
				commands.Add(new WinSpellCheckerAddToDictionaryCommand(Manager));
			}
			foreach(SpellCheckerCommand command in commands) {
				command.Start = error.Start;
				command.Finish = error.Finish;
				command.Word = error.Word;
			}
			return commands;
		}
	}
}
