namespace DatabaseSynchronizer
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.DataSourceCheckBox = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.openScriptFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.StartupMsgLabel = new System.Windows.Forms.Label();
            this.ViewTabs = new System.Windows.Forms.TabControl();
            this.StandardViewTabPage = new System.Windows.Forms.TabPage();
            this.SelectedTotalCountLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SummaryLabel = new System.Windows.Forms.Label();
            this.selectedFileLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.goButton = new System.Windows.Forms.Button();
            this.updateLocalScriptButton = new System.Windows.Forms.Button();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.TotalCountLabel = new System.Windows.Forms.Label();
            this.UpdateDBbutton = new System.Windows.Forms.Button();
            this.GridViewTabPage = new System.Windows.Forms.TabPage();
            this.GridSummaryLabel = new System.Windows.Forms.Label();
            this.UnSelectAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SelectAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.GridStatusLabel = new System.Windows.Forms.Label();
            this.ExecutedSelectedFilesButton = new System.Windows.Forms.Button();
            this.GridTotalCountLabel = new System.Windows.Forms.Label();
            this.ScriptsDataGrid = new System.Windows.Forms.DataGridView();
            this.ReloadScriptsButton = new System.Windows.Forms.Button();
            this.AboutButton = new System.Windows.Forms.Button();
            this.ViewTabs.SuspendLayout();
            this.StandardViewTabPage.SuspendLayout();
            this.GridViewTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptsDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // DataSourceCheckBox
            // 
            this.DataSourceCheckBox.AutoSize = true;
            this.DataSourceCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataSourceCheckBox.Location = new System.Drawing.Point(49, 80);
            this.DataSourceCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.DataSourceCheckBox.Name = "DataSourceCheckBox";
            this.DataSourceCheckBox.Size = new System.Drawing.Size(35, 21);
            this.DataSourceCheckBox.TabIndex = 3;
            this.DataSourceCheckBox.Text = "-";
            this.DataSourceCheckBox.UseVisualStyleBackColor = true;
            this.DataSourceCheckBox.CheckedChanged += new System.EventHandler(this.dataSourceCheckBox_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(42, 49);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(1106, 17);
            this.label12.TabIndex = 14;
            this.label12.Text = resources.GetString("label12.Text");
            // 
            // openScriptFileDialog
            // 
            this.openScriptFileDialog.Filter = "SQL script files|*.sql";
            this.openScriptFileDialog.Multiselect = true;
            this.openScriptFileDialog.Title = "Select the script file / files";
            this.openScriptFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openScriptFileDialog_FileOk);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(828, 16);
            this.buttonSettings.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(150, 28);
            this.buttonSettings.TabIndex = 20;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // StartupMsgLabel
            // 
            this.StartupMsgLabel.AutoSize = true;
            this.StartupMsgLabel.ForeColor = System.Drawing.Color.Red;
            this.StartupMsgLabel.Location = new System.Drawing.Point(46, 21);
            this.StartupMsgLabel.Name = "StartupMsgLabel";
            this.StartupMsgLabel.Size = new System.Drawing.Size(0, 17);
            this.StartupMsgLabel.TabIndex = 21;
            // 
            // ViewTabs
            // 
            this.ViewTabs.Controls.Add(this.StandardViewTabPage);
            this.ViewTabs.Controls.Add(this.GridViewTabPage);
            this.ViewTabs.Location = new System.Drawing.Point(28, 130);
            this.ViewTabs.Name = "ViewTabs";
            this.ViewTabs.SelectedIndex = 0;
            this.ViewTabs.Size = new System.Drawing.Size(1116, 454);
            this.ViewTabs.TabIndex = 22;
            // 
            // StandardViewTabPage
            // 
            this.StandardViewTabPage.Controls.Add(this.SelectedTotalCountLabel);
            this.StandardViewTabPage.Controls.Add(this.label2);
            this.StandardViewTabPage.Controls.Add(this.SummaryLabel);
            this.StandardViewTabPage.Controls.Add(this.selectedFileLabel);
            this.StandardViewTabPage.Controls.Add(this.label13);
            this.StandardViewTabPage.Controls.Add(this.goButton);
            this.StandardViewTabPage.Controls.Add(this.updateLocalScriptButton);
            this.StandardViewTabPage.Controls.Add(this.StatusLabel);
            this.StandardViewTabPage.Controls.Add(this.TotalCountLabel);
            this.StandardViewTabPage.Controls.Add(this.UpdateDBbutton);
            this.StandardViewTabPage.Location = new System.Drawing.Point(4, 25);
            this.StandardViewTabPage.Name = "StandardViewTabPage";
            this.StandardViewTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.StandardViewTabPage.Size = new System.Drawing.Size(1108, 425);
            this.StandardViewTabPage.TabIndex = 0;
            this.StandardViewTabPage.Text = "Standerd View";
            this.StandardViewTabPage.UseVisualStyleBackColor = true;
            // 
            // SelectedTotalCountLabel
            // 
            this.SelectedTotalCountLabel.AutoSize = true;
            this.SelectedTotalCountLabel.Location = new System.Drawing.Point(468, 90);
            this.SelectedTotalCountLabel.Name = "SelectedTotalCountLabel";
            this.SelectedTotalCountLabel.Size = new System.Drawing.Size(13, 17);
            this.SelectedTotalCountLabel.TabIndex = 29;
            this.SelectedTotalCountLabel.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(203, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 17);
            this.label2.TabIndex = 28;
            this.label2.Text = "Result:";
            // 
            // SummaryLabel
            // 
            this.SummaryLabel.AutoSize = true;
            this.SummaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SummaryLabel.Location = new System.Drawing.Point(294, 222);
            this.SummaryLabel.Name = "SummaryLabel";
            this.SummaryLabel.Size = new System.Drawing.Size(13, 17);
            this.SummaryLabel.TabIndex = 26;
            this.SummaryLabel.Text = "-";
            // 
            // selectedFileLabel
            // 
            this.selectedFileLabel.AutoSize = true;
            this.selectedFileLabel.Location = new System.Drawing.Point(586, 123);
            this.selectedFileLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.selectedFileLabel.Name = "selectedFileLabel";
            this.selectedFileLabel.Size = new System.Drawing.Size(13, 17);
            this.selectedFileLabel.TabIndex = 25;
            this.selectedFileLabel.Text = "-";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(468, 123);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 17);
            this.label13.TabIndex = 24;
            this.label13.Text = "Selected File(s):";
            // 
            // goButton
            // 
            this.goButton.Enabled = false;
            this.goButton.Location = new System.Drawing.Point(901, 30);
            this.goButton.Margin = new System.Windows.Forms.Padding(4);
            this.goButton.Name = "goButton";
            this.goButton.Size = new System.Drawing.Size(200, 28);
            this.goButton.TabIndex = 23;
            this.goButton.Text = "Go!";
            this.goButton.UseVisualStyleBackColor = true;
            this.goButton.Click += new System.EventHandler(this.goButton_Click);
            // 
            // updateLocalScriptButton
            // 
            this.updateLocalScriptButton.Location = new System.Drawing.Point(681, 30);
            this.updateLocalScriptButton.Margin = new System.Windows.Forms.Padding(4);
            this.updateLocalScriptButton.Name = "updateLocalScriptButton";
            this.updateLocalScriptButton.Size = new System.Drawing.Size(200, 28);
            this.updateLocalScriptButton.TabIndex = 22;
            this.updateLocalScriptButton.Text = "Update scripts I created";
            this.updateLocalScriptButton.UseVisualStyleBackColor = true;
            this.updateLocalScriptButton.Click += new System.EventHandler(this.updateLocalScriptButton_Click);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StatusLabel.Location = new System.Drawing.Point(295, 267);
            this.StatusLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(13, 17);
            this.StatusLabel.TabIndex = 21;
            this.StatusLabel.Text = "-";
            // 
            // TotalCountLabel
            // 
            this.TotalCountLabel.AutoSize = true;
            this.TotalCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TotalCountLabel.Location = new System.Drawing.Point(7, 90);
            this.TotalCountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalCountLabel.Name = "TotalCountLabel";
            this.TotalCountLabel.Size = new System.Drawing.Size(13, 17);
            this.TotalCountLabel.TabIndex = 20;
            this.TotalCountLabel.Text = "-";
            // 
            // UpdateDBbutton
            // 
            this.UpdateDBbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UpdateDBbutton.Location = new System.Drawing.Point(10, 30);
            this.UpdateDBbutton.Margin = new System.Windows.Forms.Padding(4);
            this.UpdateDBbutton.Name = "UpdateDBbutton";
            this.UpdateDBbutton.Size = new System.Drawing.Size(200, 28);
            this.UpdateDBbutton.TabIndex = 19;
            this.UpdateDBbutton.Text = "Update Database Schema";
            this.UpdateDBbutton.UseVisualStyleBackColor = true;
            this.UpdateDBbutton.Click += new System.EventHandler(this.updateDBbutton_Click);
            // 
            // GridViewTabPage
            // 
            this.GridViewTabPage.Controls.Add(this.GridSummaryLabel);
            this.GridViewTabPage.Controls.Add(this.UnSelectAllLinkLabel);
            this.GridViewTabPage.Controls.Add(this.SelectAllLinkLabel);
            this.GridViewTabPage.Controls.Add(this.GridStatusLabel);
            this.GridViewTabPage.Controls.Add(this.ExecutedSelectedFilesButton);
            this.GridViewTabPage.Controls.Add(this.GridTotalCountLabel);
            this.GridViewTabPage.Controls.Add(this.ScriptsDataGrid);
            this.GridViewTabPage.Location = new System.Drawing.Point(4, 25);
            this.GridViewTabPage.Name = "GridViewTabPage";
            this.GridViewTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GridViewTabPage.Size = new System.Drawing.Size(1108, 425);
            this.GridViewTabPage.TabIndex = 1;
            this.GridViewTabPage.Text = "Grid View";
            this.GridViewTabPage.UseVisualStyleBackColor = true;
            // 
            // GridSummaryLabel
            // 
            this.GridSummaryLabel.AutoSize = true;
            this.GridSummaryLabel.Location = new System.Drawing.Point(19, 337);
            this.GridSummaryLabel.Name = "GridSummaryLabel";
            this.GridSummaryLabel.Size = new System.Drawing.Size(16, 17);
            this.GridSummaryLabel.TabIndex = 24;
            this.GridSummaryLabel.Text = "_";
            // 
            // UnSelectAllLinkLabel
            // 
            this.UnSelectAllLinkLabel.AutoSize = true;
            this.UnSelectAllLinkLabel.Location = new System.Drawing.Point(75, 6);
            this.UnSelectAllLinkLabel.Name = "UnSelectAllLinkLabel";
            this.UnSelectAllLinkLabel.Size = new System.Drawing.Size(88, 17);
            this.UnSelectAllLinkLabel.TabIndex = 23;
            this.UnSelectAllLinkLabel.TabStop = true;
            this.UnSelectAllLinkLabel.Text = "Un-Select all";
            this.UnSelectAllLinkLabel.Click += new System.EventHandler(this.UnSelectAllLinkLabel_Click);
            // 
            // SelectAllLinkLabel
            // 
            this.SelectAllLinkLabel.AutoSize = true;
            this.SelectAllLinkLabel.Location = new System.Drawing.Point(3, 6);
            this.SelectAllLinkLabel.Name = "SelectAllLinkLabel";
            this.SelectAllLinkLabel.Size = new System.Drawing.Size(65, 17);
            this.SelectAllLinkLabel.TabIndex = 22;
            this.SelectAllLinkLabel.TabStop = true;
            this.SelectAllLinkLabel.Text = "Select all";
            this.SelectAllLinkLabel.Click += new System.EventHandler(this.SelectAllLinkLabel_Click);
            // 
            // GridStatusLabel
            // 
            this.GridStatusLabel.AutoSize = true;
            this.GridStatusLabel.Location = new System.Drawing.Point(307, 337);
            this.GridStatusLabel.Name = "GridStatusLabel";
            this.GridStatusLabel.Size = new System.Drawing.Size(16, 17);
            this.GridStatusLabel.TabIndex = 21;
            this.GridStatusLabel.Text = "_";
            // 
            // ExecutedSelectedFilesButton
            // 
            this.ExecutedSelectedFilesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ExecutedSelectedFilesButton.Location = new System.Drawing.Point(904, 298);
            this.ExecutedSelectedFilesButton.Margin = new System.Windows.Forms.Padding(4);
            this.ExecutedSelectedFilesButton.Name = "ExecutedSelectedFilesButton";
            this.ExecutedSelectedFilesButton.Size = new System.Drawing.Size(200, 28);
            this.ExecutedSelectedFilesButton.TabIndex = 20;
            this.ExecutedSelectedFilesButton.Text = "Executed selected files";
            this.ExecutedSelectedFilesButton.UseVisualStyleBackColor = true;
            this.ExecutedSelectedFilesButton.Click += new System.EventHandler(this.ExecutedSelectedFilesButton_Click);
            // 
            // GridTotalCountLabel
            // 
            this.GridTotalCountLabel.AutoSize = true;
            this.GridTotalCountLabel.Location = new System.Drawing.Point(19, 304);
            this.GridTotalCountLabel.Name = "GridTotalCountLabel";
            this.GridTotalCountLabel.Size = new System.Drawing.Size(16, 17);
            this.GridTotalCountLabel.TabIndex = 1;
            this.GridTotalCountLabel.Text = "_";
            // 
            // ScriptsDataGrid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ScriptsDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ScriptsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ScriptsDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.ScriptsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ScriptsDataGrid.Location = new System.Drawing.Point(3, 25);
            this.ScriptsDataGrid.Name = "ScriptsDataGrid";
            this.ScriptsDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.ScriptsDataGrid.RowTemplate.Height = 24;
            this.ScriptsDataGrid.Size = new System.Drawing.Size(1102, 268);
            this.ScriptsDataGrid.TabIndex = 0;
            // 
            // ReloadScriptsButton
            // 
            this.ReloadScriptsButton.Location = new System.Drawing.Point(1019, 78);
            this.ReloadScriptsButton.Name = "ReloadScriptsButton";
            this.ReloadScriptsButton.Size = new System.Drawing.Size(125, 28);
            this.ReloadScriptsButton.TabIndex = 23;
            this.ReloadScriptsButton.Text = "Reload Scripts";
            this.ReloadScriptsButton.UseVisualStyleBackColor = true;
            this.ReloadScriptsButton.Click += new System.EventHandler(this.ReloadScriptFiles);
            // 
            // AboutButton
            // 
            this.AboutButton.Location = new System.Drawing.Point(1019, 15);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new System.Drawing.Size(125, 28);
            this.AboutButton.TabIndex = 24;
            this.AboutButton.Text = "About";
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1171, 608);
            this.Controls.Add(this.AboutButton);
            this.Controls.Add(this.ReloadScriptsButton);
            this.Controls.Add(this.ViewTabs);
            this.Controls.Add(this.StartupMsgLabel);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.DataSourceCheckBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.Text = "Database Schema Synchronizer ";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ViewTabs.ResumeLayout(false);
            this.StandardViewTabPage.ResumeLayout(false);
            this.StandardViewTabPage.PerformLayout();
            this.GridViewTabPage.ResumeLayout(false);
            this.GridViewTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptsDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.CheckBox DataSourceCheckBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.OpenFileDialog openScriptFileDialog;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Label StartupMsgLabel;
        private System.Windows.Forms.TabControl ViewTabs;
        private System.Windows.Forms.TabPage GridViewTabPage;
        private System.Windows.Forms.TabPage StandardViewTabPage;
        private System.Windows.Forms.Label selectedFileLabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button goButton;
        private System.Windows.Forms.Button updateLocalScriptButton;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label TotalCountLabel;
        private System.Windows.Forms.Button UpdateDBbutton;
        private System.Windows.Forms.DataGridView ScriptsDataGrid;
        private System.Windows.Forms.Label GridTotalCountLabel;
        private System.Windows.Forms.Button ReloadScriptsButton;
        private System.Windows.Forms.Button ExecutedSelectedFilesButton;
        private System.Windows.Forms.Label GridStatusLabel;
        private System.Windows.Forms.LinkLabel SelectAllLinkLabel;
        private System.Windows.Forms.LinkLabel UnSelectAllLinkLabel;
        private System.Windows.Forms.Label GridSummaryLabel;
        private System.Windows.Forms.Label SummaryLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label SelectedTotalCountLabel;
        private System.Windows.Forms.Button AboutButton;
    }
}
