/*
 * A prompt dialog that asks the user for one line of text. The constructor stores the prompt and
 * the message, and Load copies them to the label, the read-only message box and the window
 * caption. OK puts the typed text in EnteredText, while Abort sets it to null. Each button sets
 * DialogResult, which ends a ShowDialog call.
 */
using System.Windows.Forms;

namespace SampleECR
{
    public partial class TextEntry : Form
    {
        public TextEntry(string promptText, string displayText)
        {
            this.mPrompt = promptText;
            this.mMessage = displayText;
            InitializeComponent();
        }

        private void TextEntry_Load(object sender, System.EventArgs e)
        {
            lblPrompt.Text = this.mPrompt + ":";
            if (!string.IsNullOrEmpty(this.mMessage))
            {
                // Turns bare line feeds into CRLF, which the multiline TextBox needs to break
                // lines, so "a\nb" becomes "a\r\nb".
                txtMessage.Text = this.mMessage.Replace("\n", "\r\n");
            }
            this.Text = this.mPrompt;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.EnteredText = this.txtField.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void btnAbort_Click(object sender, System.EventArgs e)
        {
            // Null tells an abort apart from OK pressed with an empty field.
            this.EnteredText = null;
            this.DialogResult = DialogResult.Abort;
        }

        public string EnteredText { get; private set; }

        private string mPrompt;
        private string mMessage;
    }
}
