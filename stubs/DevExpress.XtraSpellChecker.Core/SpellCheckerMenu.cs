// Stand-in for the spelling context menu of the spell-checker core library: one menu line per
// command, showing its Caption, enabled as the command says, running the command when clicked.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraSpellChecker.Menu {
	public static class SpellCheckerMenu {
		public static ContextMenuStrip Create(IEnumerable<SpellCheckerCommand> commands) {
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach(SpellCheckerCommand command in commands) {
				SpellCheckerCommand item = command;
				menu.Items.Add(new ToolStripMenuItem(item.Caption, null, (sender, e) => item.DoCommand()) { Enabled = item.Enabled });
			}
			return menu;
		}
	}
}
