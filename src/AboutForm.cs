/*
 * Builds a fixed-size About dialog in code: a label with the product name and version on two
 * lines, and an OK button that closes the dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GGMplusExtractor
{
    /// <summary>
    /// The Help > About box: the program's title and version, and a button that closes it.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Label titleLabel = new Label();
            Button okButton = new Button();

            titleLabel.Location = new Point(12, 12);
            titleLabel.Size = new Size(270, 40);
            // The "\n" breaks the text onto a second line, which the 40-pixel label height leaves
            // room for.
            titleLabel.Text = Application.ProductName + "\nVersion " + Application.ProductVersion;

            okButton.Location = new Point(207, 60);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            // When the form is shown modally, a click closes it and returns OK without needing a
            // Click handler.
            okButton.DialogResult = DialogResult.OK;

            // Lets the Enter key close the dialog the same way.
            this.AcceptButton = okButton;
            this.ClientSize = new Size(294, 95);
            this.Controls.Add(titleLabel);
            this.Controls.Add(okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + Application.ProductName;
        }
    }
}
