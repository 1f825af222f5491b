/*
 * These xUnit tests build throwaway forms, attach Settings and read back what lands in the current
 * user's registry under Settings.SubKeyPath. Each value there is named form name, a dash, and
 * control name. Every test uses a new GUID-based form name, so values from earlier runs are never
 * read. Together they check a save-and-restore round trip, pausing with Enable, skipping by
 * NoPersist tag or Multiline, and controls keeping their own values when nothing is restored to
 * them.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// Settings.Enable switches a static flag, and Windows Forms wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SampleECR
{
    public class SettingsTests
    {
        // A form name of this run's own, so no value left by an earlier run is read.
        private static string NewName()
        {
            // The "N" format gives 32 hex digits with no hyphens, so a name is "Test" plus 32
            // characters.
            return "Test" + Guid.NewGuid().ToString("N");
        }

        private static Form MakeForm(string name)
        {
            // Every call builds the same layout, so a second form with the same name looks up the
            // same stored value names as the first.
            Form form = new Form { Name = name };
            ComboBox cmb = new ComboBox { Name = "cmb" };
            cmb.Items.AddRange(new object[] { "Card", "Cash" });
            GroupBox grp = new GroupBox { Name = "grp" };
            grp.Controls.Add(new RadioButton { Name = "rb1" });
            grp.Controls.Add(new RadioButton { Name = "rb2", Checked = true });
            form.Controls.AddRange(new Control[] { new TextBox { Name = "txt", Text = "own" }, cmb, new CheckBox { Name = "chk" }, grp });
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches nested controls, which reaches the radio buttons inside grp.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static object Stored(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Settings.SubKeyPath))
            {
                // GetValue gives null for an absent value name, which the tests read as "not
                // saved".
                return key.GetValue(name);
            }
        }

        [Fact]
        public void ValuesComeBack()
        {
            string name = NewName();
            using (Form form = MakeForm(name))
            {
                // No reference is kept, yet the check after the form is disposed still finds
                // values, because they are written as each change happens.
                new Settings(form);
                Find<TextBox>(form, "txt").Text = "12.50";
                Find<ComboBox>(form, "cmb").SelectedIndex = 1;
                Find<CheckBox>(form, "chk").Checked = true;
                Find<RadioButton>(form, "rb1").Checked = true;
            }
            // A checked check box is stored as the integer 1, not as text.
            Assert.Equal(1, Stored(name + "-chk"));

            using (Form form2 = MakeForm(name))
            {
                new Settings(form2);
                Assert.Equal("12.50", Find<TextBox>(form2, "txt").Text);
                // SelectedIndex 1 in the first form comes back as the item text "Cash".
                Assert.Equal("Cash", Find<ComboBox>(form2, "cmb").Text);
                Assert.True(Find<CheckBox>(form2, "chk").Checked);
                // Restoring rb1 must also leave rb2 unchecked, even though MakeForm checks rb2 by
                // default.
                Assert.True(Find<RadioButton>(form2, "rb1").Checked);
                Assert.False(Find<RadioButton>(form2, "rb2").Checked);
            }
        }

        [Fact]
        public void PausedSavingKeepsNoChange()
        {
            string name = NewName();
            using (Form form = MakeForm(name))
            {
                Settings settings = new Settings(form);
                // Enable switches a static flag, so this pause would also affect any other
                // Settings created while it lasts.
                settings.Enable(false);
                Find<TextBox>(form, "txt").Text = "paused";
                Assert.Null(Stored(name + "-txt"));

                settings.Enable(true);
                Find<TextBox>(form, "txt").Text = "resumed";
                Assert.Equal("resumed", Stored(name + "-txt"));
            }
        }

        [Fact]
        public void NoPersistAndMultilineAreNotSaved()
        {
            string name = NewName();
            using (Form form = new Form { Name = name })
            {
                // Settings.NoPersist in Tag excludes this control.
                TextBox tagged = new TextBox { Name = "tagged", Tag = Settings.NoPersist };
                TextBox multi = new TextBox { Name = "multi", Multiline = true };
                form.Controls.AddRange(new Control[] { tagged, multi });
                new Settings(form);
                tagged.Text = "a";
                multi.Text = "b";
            }
            Assert.Null(Stored(name + "-tagged"));
            Assert.Null(Stored(name + "-multi"));
        }

        [Fact]
        public void UnsavedOrUnsearchedControlsKeepTheirOwnValues()
        {
            string name = NewName();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Settings.SubKeyPath))
            {
                // A value seeded under the hidden panel's child name shows that a NoPersist
                // container keeps its children from being restored.
                key.SetValue(name + "-inner", "saved");
            }
            using (Form form = MakeForm(name))
            {
                Panel hidden = new Panel { Tag = Settings.NoPersist };
                hidden.Controls.Add(new TextBox { Name = "inner", Text = "own" });
                form.Controls.Add(hidden);
                // This is set before Settings exists and this name has no stored value for chk, so
                // it must stay true.
                Find<CheckBox>(form, "chk").Checked = true;
                new Settings(form);
                Assert.Equal("own", Find<TextBox>(form, "inner").Text);
                Assert.Equal("own", Find<TextBox>(form, "txt").Text);
                Assert.True(Find<CheckBox>(form, "chk").Checked);
                // rb2 keeps MakeForm's default because nothing was stored for the group.
                Assert.True(Find<RadioButton>(form, "rb2").Checked);
            }
        }
    }
}
