/*
 * Saves the values of a form's text boxes, combo boxes, check boxes and radio buttons under a
 * per-user registry key, and restores them when a Settings object is built. The constructor opens
 * or creates the key, then GetDefaultValues walks the form's controls recursively through
 * PopulateValues. PopulateValues loads each stored value, falling back to the control's current
 * value, and hooks StateChangeHandler to the control's change events. Later edits reach Save,
 * which writes under the name made of the form prefix plus the control name. A static
 * ignoreChanges flag blocks writes while values are loaded and after Enable(false).
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SampleECR
{
    public class Settings
    {
        public Settings(Form owner)
        {
            // Value names join the form name and control name, so form "MainForm" and text box
            // "txtHost" give "MainForm-txtHost".
            if (owner != null) 
                this.keyPrefix = owner.Name + "-";
            frm = owner;
            // CreateSubKey opens the key under HKEY_CURRENT_USER and creates it if it is absent.
            this.subKey = Registry.CurrentUser.CreateSubKey(Settings.SubKeyPath);
            // Must follow the key assignment, because PopulateValues does nothing while subKey is
            // null.
            this.GetDefaultValues();
        }

        public const string SubKeyPath = "SOFTWARE\\Telreto\\SampleEpasECR";
        /// <summary>
        /// Save skips any control whose Tag equals this, and PopulateValues does not descend into
        /// containers that carry it.
        /// </summary>
        public const string NoPersist = "NoPersist";

        public void StateChangeHandler(object sender, EventArgs e)
        {
            this.Save(sender);
        }

        public void Save(object sender)
        {
            if (subKey != null && sender is Control)
	        {
		        Control ctrl = (Control) sender;
                if (ctrl.Tag == null || ctrl.Tag.ToString() != NoPersist)
                {
                    if (!ignoreChanges)
                    {
                        // Multiline text boxes are never written here.
                        if (ctrl is TextBox && !((TextBox)sender).Multiline)
                        {
                            this.subKey.SetValue(this.keyPrefix + ctrl.Name, ctrl.Text);
                            return;
                        }
                        if (ctrl is ComboBox)
                        {
                            this.subKey.SetValue(this.keyPrefix + ctrl.Name, ctrl.Text);
                            return;
                        }
                        if (ctrl is CheckBox)
                        {
                            CheckBox cb = (CheckBox)sender;
                            // Checked state is stored as the integer 1 or 0, which PopulateValues
                            // reads back through an int cast.
                            this.subKey.SetValue(this.keyPrefix + cb.Name, cb.Checked ? 1 : 0);
                            return;
                        }
                        if (ctrl is RadioButton)
                        {
                            RadioButton rb = (RadioButton)sender;
                            this.subKey.SetValue(this.keyPrefix + rb.Name, rb.Checked ? 1 : 0);
                            return;
                        }
                    }
                }
	        }
        }

        public void GetDefaultValues()
        {
            // Blocks writes from change events while values are assigned, for example if this runs
            // again after the handlers are already attached.
            ignoreChanges = true;

            // Start the default population (from the form).
            foreach (Control ctrl in frm.Controls) 
            {
                this.PopulateValues(ctrl);
            }
            ignoreChanges = false;
        }

        /// <summary>
        /// The flag is static, so Enable(false) pauses saving for every Settings instance, not just
        /// this one.
        /// </summary>
        public void Enable(bool enabled)
        {
            ignoreChanges = !enabled;
        }

        public void PopulateValues(Control ctrl)
        {
            // Check the registry for default values.
            if (this.subKey != null)
            {
                bool addChangeHandlers = false;
                if (ctrl is TextBox)
                {
                    TextBox tb = (TextBox)ctrl;
                    // GetValue returns the current text when no value is stored, so on a first run
                    // the designer defaults stay in place.
                    tb.Text = (string)this.subKey.GetValue(this.keyPrefix + tb.Name, tb.Text);
                    addChangeHandlers = true;
                }
                else if (ctrl is ComboBox)
                {
                    ComboBox cb = (ComboBox)ctrl;
                    cb.Text = (string)this.subKey.GetValue(this.keyPrefix + cb.Name, cb.Text);
                    addChangeHandlers = true;
                }
                else if (ctrl is CheckBox)
                {
                    CheckBox cb = (CheckBox)ctrl;
                    // The stored value must be an integer, and the fallback of 1 or 0 keeps the
                    // current state when nothing is stored.
                    int val = (int)this.subKey.GetValue(this.keyPrefix + cb.Name, cb.Checked ? 1 : 0);
                    cb.Checked = val != 0;
                    addChangeHandlers = true;
                }
                else if (ctrl is RadioButton)
                {
                    RadioButton rb = (RadioButton)ctrl;
                    int val = (int)this.subKey.GetValue(this.keyPrefix + rb.Name, rb.Checked ? 1 : 0);
                    rb.Checked = val != 0;
                    addChangeHandlers = true;
                }
                else 
                    if (ctrl.Controls != null)
                    {
                        if (ctrl.Tag == null || ctrl.Tag.ToString() != NoPersist)
                        {
                            foreach (Control c in ctrl.Controls)
                            {
                                this.PopulateValues(c);
                            }
                        }
                    }

                // Add an event handler for the control that will fire for each change.
                if (addChangeHandlers)
                {
                    // Handlers are attached only after the value is set, so restoring does not
                    // itself call Save. Each event name is looked up by reflection and hooked only
                    // if the type exposes it, so a CheckBox gets both TextChanged and
                    // CheckedChanged. Running this twice on one control attaches the handler
                    // twice.
                    var changeEvent = ctrl.GetType().GetEvent("TextChanged",
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    if (changeEvent != null)
                    {
                        changeEvent.AddEventHandler(ctrl, new EventHandler(this.StateChangeHandler));
                    }

                    changeEvent = ctrl.GetType().GetEvent("CheckedChanged",
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    if (changeEvent != null)
                    {
                        changeEvent.AddEventHandler(ctrl, new EventHandler(this.StateChangeHandler));
                    }

                    changeEvent = ctrl.GetType().GetEvent("ValueChanged",
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    if (changeEvent != null)
                    {
                        changeEvent.AddEventHandler(ctrl, new EventHandler(this.StateChangeHandler));
                    }
                }


            }
        }

        private RegistryKey subKey;
        private Form frm;
        /// <summary>
        /// Shared by all instances and true until the first GetDefaultValues finishes.
        /// </summary>
        private static bool ignoreChanges = true;
        private string keyPrefix = "unknown";
    }
}
