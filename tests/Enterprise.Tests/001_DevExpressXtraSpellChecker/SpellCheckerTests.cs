/*
 * Runs the spelling menu's commands and the focus watcher against live WinForms text boxes and
 * checks what the spell checker reports afterwards. The command tests attach a new checker to one
 * box and ask it for the menu commands at a character position. They run one command and then read
 * the box text and the manager's Errors list. The focus tests build a form whose second box sits
 * inside a panel and let FormFocusSpy move the checker from box to box as focus changes. They also
 * check that hiding or disposing releases the manager's edit control.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Native;
using Xunit;

namespace Enterprise.Tests.SpellCheckerTests
{
    /// <summary>
    /// The spelling menu's commands and the focus watcher on real WinForms text boxes (under Mono
    /// these need an X display; .ci/run starts Xvfb when there is none).
    /// </summary>
    public class SpellCheckerTests
    {
        /// <summary>
        /// Each call makes a new checker, and the tests read Manager.Errors straight after it
        /// returns, before the box is ever focused.
        /// </summary>
        static SpellChecker CheckBox(TextBox box)
        {
            var checker = new SpellChecker();
            checker.CheckControlWhenGotFocus(box);
            return checker;
        }

        /// <summary>
        /// Takes the first command of type T from the menu built for that character position; First
        /// throws if the menu has none, which fails the test.
        /// </summary>
        static T Command<T>(SpellChecker checker, int position) where T : SpellCheckerCommand
        {
            return checker.CreateMenuCommands(position).OfType<T>().First();
        }

        [Fact]
        public void ChangeCommandPutsTheChosenSuggestionInPlaceOfTheMisspeltWord()
        {
            using (var box = new TextBox { Text = "Helo world" })
            {
                var checker = CheckBox(box);
                // Position 2 falls inside "Helo" (characters 0 to 3); Single requires exactly one
                // change command captioned "Hello", so a duplicate suggestion would also fail
                // here.
                var change = checker.CreateMenuCommands(2).OfType<WinSpellCheckerChangeCommand>().Single(c => c.Caption == "Hello");
                change.DoCommand();
                Assert.Equal("Hello world", box.Text);
                Assert.Empty(checker.Manager.Errors);
            }
        }

        [Fact]
        public void DeleteCommandRemovesTheRepeatedWord()
        {
            using (var box = new TextBox { Text = "the the dog" })
            {
                var checker = CheckBox(box);
                // Position 5 is inside the second "the" (characters 4 to 6); deleting it takes its
                // space too, leaving "the dog" with no errors.
                Command<WinSpellCheckerDeleteCommand>(checker, 5).DoCommand();
                Assert.Equal("the dog", box.Text);
                Assert.Empty(checker.Manager.Errors);
            }
        }

        [Fact]
        public void AddedWordIsNoLongerReported()
        {
            using (var box = new TextBox { Text = "send the zorbly" })
            {
                var checker = CheckBox(box);
                // Position 10 lies in "zorbly", which starts at 9; the command must be enabled
                // before it is run.
                var add = Command<WinSpellCheckerAddToDictionaryCommand>(checker, 10);
                Assert.True(add.Enabled);
                add.DoCommand();
                Assert.Empty(checker.Manager.Errors);
                // The word is added in lower case, yet the capitalised form is accepted too.
                Assert.True(checker.IsCorrect("Zorbly"));
            }
        }

        [Fact]
        public void IgnoreSkipsOnlyThatOccurrence()
        {
            using (var box = new TextBox { Text = "qwz and qwz" })
            {
                var checker = CheckBox(box);
                Command<WinSpellCheckerIgnoreCommand>(checker, 0).DoCommand();
                // The unknown word starts at 0 and at 8; ignoring the one at 0 leaves only the
                // error starting at 8.
                Assert.Equal(new[] { 8 }, checker.Manager.Errors.Select(e => e.Start));
            }
        }

        [Fact]
        public void IgnoreAllSkipsTheWordEverywhere()
        {
            using (var box = new TextBox { Text = "qwz and qwz" })
            using (var other = new TextBox { Text = "a qwz" })
            {
                var checker = CheckBox(box);
                Command<WinSpellCheckerIgnoreAllCommand>(checker, 0).DoCommand();
                Assert.Empty(checker.Manager.Errors);
                // The second box is attached to the same checker afterwards, and the word ignored
                // in the first box is not reported there either.
                checker.CheckControlWhenGotFocus(other);
                Assert.Empty(checker.Manager.Errors);
            }
        }

        /// <summary>A form with one box of its own and one inside a panel.</summary>
        static Form FormWithTwoBoxes(out TextBox top, out TextBox nested)
        {
            // The top box is a direct child of the form, while the nested one can only be reached
            // by looking inside the panel.
            var form = new Form();
            var panel = new Panel();
            top = new TextBox { Text = "helo" };
            nested = new TextBox { Text = "wrld" };
            panel.Controls.Add(nested);
            form.Controls.Add(top);
            form.Controls.Add(panel);
            return form;
        }

        [Fact]
        public void FocusSpyChecksTheFocusedBoxAndLetsGoOfAllWhenDisposed()
        {
            TextBox top, nested;
            using (var form = FormWithTwoBoxes(out top, out nested))
            {
                var checker = new SpellChecker();
                // Without this option the spy would not reach the box inside the panel.
                checker.CheckAsYouTypeOptions.CheckControlsInParentContainer = true;
                var spy = new FormFocusSpy(form, checker);
                form.Show();
                nested.Focus();
                // Focusing a box makes it the manager's edit control, and its one error is its own
                // text.
                Assert.Same(nested, checker.Manager.EditControl);
                Assert.Equal("wrld", checker.Manager.Errors.Single().Word);
                top.Focus();
                Assert.Same(top, checker.Manager.EditControl);
                // Hiding the focused box releases it, even before the spy is disposed.
                top.Visible = false;
                Assert.Null(checker.Manager.EditControl);
                // Once the spy is disposed, later focus changes attach nothing, so the edit
                // control stays null.
                spy.Dispose();
                top.Visible = true;
                top.Focus();
                nested.Focus();
                Assert.Null(checker.Manager.EditControl);
            }
        }

        [Fact]
        public void FocusSpyStopsCheckingNestedBoxesWhenParentContainerCheckingIsTurnedOff()
        {
            TextBox top, nested;
            using (var form = FormWithTwoBoxes(out top, out nested))
            {
                var checker = new SpellChecker();
                checker.CheckAsYouTypeOptions.CheckControlsInParentContainer = true;
                var spy = new FormFocusSpy(form, checker);
                form.Show();
                // The option is switched off after the form is shown and the manager dropped; from
                // then on, focusing either box leaves no edit control.
                checker.CheckAsYouTypeOptions.CheckControlsInParentContainer = false;
                checker.DisposeManager();
                nested.Focus();
                top.Focus();
                Assert.Null(checker.Manager.EditControl);
                spy.Dispose();
            }
        }
    }
}
