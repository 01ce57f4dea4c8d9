/*
 * Builds a small fixed-size dialog in code: a label with the product name and version and an OK
 * button that closes the form.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows the program's name and version. MainForm.ShowAboutBox runs it on its own thread.
/// </summary>
public class AboutBox : Form
{
    public AboutBox()
    {
        Label nameLabel = new Label();
        nameLabel.AutoSize = true;
        nameLabel.Location = new Point(12, 12);
        nameLabel.Text = Application.ProductName + " " + Application.ProductVersion;

        Button okButton = new Button();
        okButton.Name = "okButton";
        okButton.Text = "OK";
        okButton.Location = new Point(12, 44);
        okButton.Click += (sender, e) => Close();

        // Making OK the accept button lets Enter close the dialog as well.
        AcceptButton = okButton;
        ClientSize = new Size(240, 80);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Controls.Add(nameLabel);
        Controls.Add(okButton);
        Text = "About " + Application.ProductName;
    }
}
