using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Native;

namespace SpellCheckerExample
{
	/// <summary>
	/// The spell checker (001) in a program of its own: a form with a text box checked as you type. FormFocusSpy
	/// watches the form's text boxes and hands the one that gets the focus to the SpellChecker component, which
	/// checks it again whenever its text changes; a right click on a flagged word opens the spelling menu (its
	/// suggestions, Ignore, Ignore All, Add to Dictionary; Delete for a repeated word). The flagged words show
	/// below the box.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			SpellChecker checker = new SpellChecker();
			// the spy follows the focus of the form's text boxes only with this option on
			checker.CheckAsYouTypeOptions.CheckControlsInParentContainer = true;

			Form form = new Form { Text = "Spell checker example", ClientSize = new Size(480, 200) };
			TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "Please send the the invoce today." };
			// an empty menu of its own, so that a right click shows the spelling menu alone (Mono's text box has an
			// Undo/Cut/Copy/Paste menu that would open first)
			box.ContextMenu = new ContextMenu();
			Label flagged = new Label { Dock = DockStyle.Bottom, Height = 40 };
			form.Controls.Add(box);
			form.Controls.Add(flagged);
			FormFocusSpy spy = new FormFocusSpy(form, checker);

			Application.Idle += delegate
			{
				string text = "Flagged: " + string.Join(", ", checker.Manager.Errors.Select(e => e.Repeated ? e.Word + " (repeated)" : e.Word));
				if (flagged.Text != text)
					flagged.Text = text;
			};
			Application.Run(form);
			spy.Dispose();
		}
	}
}
