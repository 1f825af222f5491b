/*
 * These tests open TextEntry with Show instead of ShowDialog, so they can click its buttons by
 * name without a blocking modal loop. They check that the prompt label reads title plus a colon
 * and that the caption is the title. They also check that \n in the message becomes \r\n. Finally
 * they check EnteredText after OK and after Abort.
 */
using System.Windows.Forms;
using Xunit;

namespace SampleECR
{
    public class TextEntryTests
    {
        /// <summary>
        /// Looks up "btn" plus the word only among the form's direct children.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls["btn" + button]).PerformClick();
        }

        [Fact]
        public void AsksForText()
        {
            using (TextEntry entry = new TextEntry("Reference", "first\nsecond"))
            {
                entry.Show();
                Assert.Equal("Reference:", entry.Controls["lblPrompt"].Text);
                Assert.Equal("Reference", entry.Text);
                Assert.Equal("first\r\nsecond", entry.Controls["txtMessage"].Text);

                entry.Controls["txtField"].Text = "INV-7";
                Click(entry, "OK");
                Assert.Equal("INV-7", entry.EnteredText);
                Assert.Equal(DialogResult.OK, entry.DialogResult);
            }
        }

        [Fact]
        public void AbortGivesNullWhereAnEmptyOkGivesEmpty()
        {
            using (TextEntry entry = new TextEntry("Reference", null))
            {
                entry.Show();
                // An OK with an empty field yields "", not null.
                Click(entry, "OK");
                Assert.Equal("", entry.EnteredText);

                // A later Abort on the same dialog resets EnteredText to null.
                Click(entry, "Abort");
                Assert.Null(entry.EnteredText);
                Assert.Equal(DialogResult.Abort, entry.DialogResult);
            }
        }
    }
}
