using System;
using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// The database and scripts folder of the current user on this machine.
    /// </summary>
    public class SettingsForm : BaseForm
    {
        private Label connectionStringLabel;
        private TextBox ConnectionStringTextBox;
        private Label scriptsFolderLabel;
        private TextBox ScriptsFolderTextBox;
        private Button OkButton;
        private Button CancelDialogButton;

        public SettingsForm()
        {
            InitializeComponent();

            // Settings are kept per user and machine. Null means none are saved yet, and the boxes
            // stay empty.
            var settings = this.SettingsService.GetSettings(Environment.UserName, Environment.MachineName);
            if (settings != null)
            {
                ConnectionStringTextBox.Text = settings.ConnectionString;
                ScriptsFolderTextBox.Text = settings.LocalScriptsFolder;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string err;
            // The settings are saved under the current user and machine, whatever was loaded.
            var settings = new Settings() { UserName = Environment.UserName, MachineName = Environment.MachineName, ConnectionString = ConnectionStringTextBox.Text, LocalScriptsFolder = ScriptsFolderTextBox.Text };

            if (this.SettingsService.SaveSettings(settings, out err))
            {
                // The OK button has no DialogResult of its own, so the dialog closes only when
                // saving works. On failure it stays open with the typed values.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Error occured - " + err, "Error", MessageBoxButtons.OK);
            }
        }

        private void InitializeComponent()
        {
            this.connectionStringLabel = new Label();
            this.ConnectionStringTextBox = new TextBox();
            this.scriptsFolderLabel = new Label();
            this.ScriptsFolderTextBox = new TextBox();
            this.OkButton = new Button();
            this.CancelDialogButton = new Button();
            this.SuspendLayout();
            // 
            // connectionStringLabel
            // 
            this.connectionStringLabel.AutoSize = true;
            this.connectionStringLabel.Location = new System.Drawing.Point(12, 15);
            this.connectionStringLabel.Text = "Connection string:";
            // 
            // ConnectionStringTextBox
            // 
            this.ConnectionStringTextBox.Location = new System.Drawing.Point(150, 12);
            this.ConnectionStringTextBox.Name = "ConnectionStringTextBox";
            this.ConnectionStringTextBox.Size = new System.Drawing.Size(450, 22);
            // 
            // scriptsFolderLabel
            // 
            this.scriptsFolderLabel.AutoSize = true;
            this.scriptsFolderLabel.Location = new System.Drawing.Point(12, 47);
            this.scriptsFolderLabel.Text = "Scripts folder:";
            // 
            // ScriptsFolderTextBox
            // 
            this.ScriptsFolderTextBox.Location = new System.Drawing.Point(150, 44);
            this.ScriptsFolderTextBox.Name = "ScriptsFolderTextBox";
            this.ScriptsFolderTextBox.Size = new System.Drawing.Size(450, 22);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(394, 80);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 28);
            this.OkButton.Text = "OK";
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.DialogResult = DialogResult.Cancel;
            this.CancelDialogButton.Location = new System.Drawing.Point(500, 80);
            this.CancelDialogButton.Name = "CancelDialogButton";
            this.CancelDialogButton.Size = new System.Drawing.Size(100, 28);
            this.CancelDialogButton.Text = "Cancel";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelDialogButton;
            this.ClientSize = new System.Drawing.Size(620, 122);
            this.Controls.Add(this.connectionStringLabel);
            this.Controls.Add(this.ConnectionStringTextBox);
            this.Controls.Add(this.scriptsFolderLabel);
            this.Controls.Add(this.ScriptsFolderTextBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelDialogButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
