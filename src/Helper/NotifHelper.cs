using System.Windows.Forms;

namespace id.go.torlator.sidik.Helper
{
    internal class NotifHelper
    {
        /// <summary>
        /// These boxes are all modal and block until the user closes them.
        /// </summary>
        public void MsgBoxWarning(string message, string title = "Peringatan")
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void MsgBoxError(string message, string title = "Error")
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void MsgBoxInfo(string message, string title = "Informasi")
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns only Yes or No.
        /// </summary>
        public DialogResult MsgBoxQuestion(string message, string title = "Konfirmasi")
        {
            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
