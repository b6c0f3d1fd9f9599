using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class About : Form
    {
        private Label NameLabel;
        private Button OkButton;

        public About()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label shows the assembly version, whose prefix the about test checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.NameLabel = new Label();
            this.OkButton = new Button();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(12, 15);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Text = "Database Synchronizer " + typeof(About).Assembly.GetName().Version;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(222, 50);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 28);
            this.OkButton.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(334, 90);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
