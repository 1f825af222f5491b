/*
 * Builds a small window with an amount box, a receipt check box, a two-choice payment group, a
 * button and a result label, then hands the finished form to Settings. The button opens a
 * TextEntry dialog modally and writes either the entered reference or the dialog result into the
 * label. Settings is created only after every named control is on the form. The tests store values
 * under the form name plus each control name, so renaming the form or a control loses its saved
 * value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SampleECR
{
    /// <summary>
    /// The calling program's part: a form whose fields Settings keeps, and a button that asks for
    /// a line of text with TextEntry.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Windows Forms runs its UI thread in a single-threaded apartment, which common dialogs
        /// and the clipboard rely on.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }

        public MainForm()
        {
            // This name is part of every stored value name, for example "MainForm-txtAmount".
            this.Name = "MainForm";
            this.Text = "Settings and TextEntry example";
            this.ClientSize = new Size(300, 200);

            this.txtAmount = new TextBox { Name = "txtAmount", Location = new Point(12, 12), Width = 120 };
            this.chkReceipt = new CheckBox { Name = "chkReceipt", Text = "Print receipt", Location = new Point(150, 12) };
            this.grpPayment = new GroupBox { Name = "grpPayment", Text = "Payment", Location = new Point(12, 45), Size = new Size(276, 50) };
            // Card is only the first-run default; a saved choice replaces it when Settings is
            // created.
            this.rbCard = new RadioButton { Name = "rbCard", Text = "Card", Location = new Point(10, 20), Checked = true };
            this.rbCash = new RadioButton { Name = "rbCash", Text = "Cash", Location = new Point(140, 20) };
            this.grpPayment.Controls.Add(this.rbCard);
            this.grpPayment.Controls.Add(this.rbCash);
            this.btnReference = new Button { Name = "btnReference", Text = "Reference...", Location = new Point(12, 110), Width = 120 };
            this.btnReference.Click += new EventHandler(this.btnReference_Click);
            this.lblResult = new Label { Name = "lblResult", Location = new Point(12, 145), Size = new Size(276, 40) };
            this.Controls.AddRange(new Control[] { this.txtAmount, this.chkReceipt, this.grpPayment, this.btnReference, this.lblResult });

            // Restores the saved values and saves each change from now on.
            this.settings = new Settings(this);
        }

        private void btnReference_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog only after EnteredText has been read in either
            // branch.
            using (TextEntry entry = new TextEntry("Reference", "Enter the payment reference.\nIt is printed on the receipt."))
            {
                DialogResult result = entry.ShowDialog(this);
                if (result == DialogResult.OK)
                    this.lblResult.Text = "Reference: " + entry.EnteredText;
                else
                    this.lblResult.Text = "Entry aborted (" + result + ", EnteredText " + (entry.EnteredText ?? "null") + ")";
            }
        }

        private Settings settings;
        private TextBox txtAmount;
        private CheckBox chkReceipt;
        private GroupBox grpPayment;
        private RadioButton rbCard;
        private RadioButton rbCash;
        private Button btnReference;
        private Label lblResult;
    }
}
