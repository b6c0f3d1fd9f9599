/*
 * Applies SQL script files from a local folder to a database and records which patch numbers have
 * run. Loading the form checks the saved settings and, when they are valid, creates `_settings`
 * and `_dbService`; nothing else touches the database until the user ticks the data-source box.
 * Ticking the box checks for the tracking table, then for duplicate patch numbers, then builds
 * `_newScriptFiles`, and the tabs are enabled only if all three pass. The standard view runs every
 * new script in patch order, or records chosen local files through `MarkLocalPatchAsExecuted`. The
 * grid view runs only the ticked rows, and every successful action reloads the script list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    public partial class MainForm : BaseForm
    {
        #region Declarations
        /// <summary>
        /// Filled in `MainForm_Load` with the initial catalog as {0} and the data source as {1},
        /// and shown as the checkbox text.
        /// </summary>
        readonly string DatabaseInfoText = "I am working with Database – {0} on {1}.";
        readonly string BootstrapConfirmation = "The Database Synchronizer needs to create a schema changes table to the database to track the changes." + Environment.NewLine + "Create it now?";
        readonly string ErrMsgNoSettings = "To set up the Database Synchronizer, click on the setting button.";
        readonly string ErrMsgNoBootstrap = "The Database Synchronizer needs to create a schema changes table to operate.";
        readonly string ErrMsgDuplicatePatches = "Multiple files with the same Patch number found in the Scripts folder.";

        /// <summary>
        /// Set by `AreSettingsValid` and by `buttonSettings_Click`; its `LocalScriptsFolder` is
        /// read whenever the folder is scanned or a grid row is turned back into a file path.
        /// </summary>
        private Settings _settings;
        private IDBService _dbService;
        /// <summary>
        /// Files picked in the dialog, sorted by patch id; at the end of the FileOk handler, names
        /// already recorded in the database are removed, so `goButton_Click` only sees eligible
        /// files.
        /// </summary>
        private List<FileInfo> _localFilesForEntryOnly;
        /// <summary>
        /// `.sql` files in the scripts folder whose patch id is not yet recorded, in ascending
        /// patch id; rebuilt by every successful `LoadScriptFiles` and used as the grid's source.
        /// </summary>
        private List<FileInfo> _newScriptFiles;
        #endregion
        #region Constructor

        public MainForm(string[] args) : base()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Also called again after the settings dialog returns OK, so it must leave the form in the
        /// unchecked, tabs-disabled state whatever was shown before.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            ClearErrorAndStatus();

            if (!AreSettingsValid())
            {
                NoSettingsAvailableView();
            }
            else
            {
                DataSourceCheckBox.Enabled = true;
                DataSourceCheckBox.Text = string.Format(DatabaseInfoText, SettingsHelpers.InitialCatalog(_settings), SettingsHelpers.DataSource(_settings));
            }

            // If the box was checked, this raises `CheckedChanged` with `Checked` false, which
            // only disables the tabs and the reload button.
            DataSourceCheckBox.Checked = false;
            ViewTabs.Enabled = false;
            ReloadScriptsButton.Enabled = false;
            ViewTabs.SelectedIndex = 0;
        }

        /// <summary>
        /// When the box is checked, three gates run in order: bootstrap, duplicate patches, script
        /// load. Any failure sets `Checked` back to false, which re-enters this handler with the
        /// box unchecked, so the enable lines at the end run with the final state.
        /// </summary>
        private void dataSourceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DataSourceCheckBox.Checked)
            {
                if (!this.IsBootstrappingDone())
                {
                    StartupMsgLabel.Text = ErrMsgNoBootstrap;
                    DataSourceCheckBox.Checked = false;
                }
                else
                {
                    // Runs before loading because loading filters by patch id: if two files share
                    // an id and either one is recorded, both drop out of the list.
                    if (this.DoDuplicatePatchesExist())
                    {
                        StartupMsgLabel.Text = ErrMsgDuplicatePatches;
                        DataSourceCheckBox.Checked = false;
                    }
                    else
                    {
                        // A failed load leaves no script list to run, so the box is unchecked and
                        // the tabs stay disabled.
                        DataSourceCheckBox.Checked = LoadScriptFiles(true);
                    }
                }
            }

            ViewTabs.Enabled = DataSourceCheckBox.Checked;
            ReloadScriptsButton.Enabled = DataSourceCheckBox.Checked;
        }

        /// <summary>
        /// Runs `_newScriptFiles` in list order (ascending patch id) and stops at the first
        /// failure, so later files stay pending. For example, with five files where the third
        /// fails, `successCount` is 2 and the summary reads "2 of 5 scripts executed.", with the
        /// error left in `StatusLabel`.
        /// </summary>
        private void updateDBbutton_Click(object sender, EventArgs e)
        {
            int successCount = 0;
            string err = string.Empty;

            ClearErrorAndStatus();

            foreach (FileInfo file in _newScriptFiles)
            {
                StatusLabel.Text = "Executing script - " + file.Name;
                if (!_dbService.ExecuteScriptFile(file, out err))
                {
                    StatusLabel.Text = "Error occured while executing - " + file.Name + Environment.NewLine + err;
                    StatusLabel.ForeColor = System.Drawing.Color.Red;
                    break;
                }

                successCount++;
            }

            // With an empty list, both counts are 0, so this reports full success.
            // `ClearErrorAndStatus` runs before the summary is set, so the summary text survives
            // the reload.
            if (successCount == _newScriptFiles.Count)
            {
                ClearErrorAndStatus();
                LoadScriptFiles(true);
                SummaryLabel.Text = "All scripts successfully executed.";
            }
            else
            {
                SummaryLabel.Text = successCount + " of " + _newScriptFiles.Count + " scripts executed.";
            }
        }

        private void updateLocalScriptButton_Click(object sender, EventArgs e)
        {
            this.openScriptFileDialog.InitialDirectory = _settings.LocalScriptsFolder;
            this.openScriptFileDialog.ShowDialog();
        }

        /// <summary>
        /// Lists each chosen file in `selectedFileLabel`, with "Already exists -&gt; " in front of
        /// the ones whose patch id is recorded, and enables Go only if at least one file is not
        /// recorded.
        /// </summary>
        private void openScriptFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            ClearErrorAndStatus();
            string err = string.Empty;

            _localFilesForEntryOnly = this.openScriptFileDialog.FileNames.Select(fileNameWithPath => new FileInfo(fileNameWithPath)).ToList();
            // Sorted by ascending patch id, so the label and the later Go step follow patch order
            // rather than the order the dialog returned.
            _localFilesForEntryOnly.Sort((f1, f2) =>  FileInfoHelpers.PatchId(f1) - FileInfoHelpers.PatchId(f2));

            this.selectedFileLabel.Text = string.Empty;
            string msg = string.Empty;
            var alreadyExisting = new List<string>();

            foreach (FileInfo file in _localFilesForEntryOnly)
            {
                if (_dbService.IsPatchExecuted(FileInfoHelpers.PatchId(file), out err))
                {
                    msg = "Already exists -> " + file.Name;
                    alreadyExisting.Add(file.Name);
                }
                else
                {
                    // When `IsPatchExecuted` returns false with a non-empty error, this is treated
                    // as a failed query rather than "not executed". It stops with Go disabled and
                    // `_localFilesForEntryOnly` left unfiltered.
                    if (!string.IsNullOrEmpty(err))
                    {
                        this.selectedFileLabel.Text = "Error - " + err;
                        this.selectedFileLabel.ForeColor = System.Drawing.Color.Red;
                        this.goButton.Enabled = false;
                        return;
                    }

                    selectedFileLabel.ForeColor = System.Drawing.Color.Black;
                    msg = file.Name;
                }

                if (this.selectedFileLabel.Text != string.Empty)
                {
                    this.selectedFileLabel.Text = this.selectedFileLabel.Text + Environment.NewLine + msg;
                }
                else
                {
                    this.selectedFileLabel.Text = msg;
                }
            }

            // For example, if four files are selected and one is already recorded, the label reads
            // "4 scripts selected, 3 eligible for update." and Go is enabled.
            if (this._localFilesForEntryOnly.Count - alreadyExisting.Count == 0)
            {
                this.SelectedTotalCountLabel.Text = "No new scripts to update.";
                this.goButton.Enabled = false;
            }
            else
            {
                this.SelectedTotalCountLabel.Text = this._localFilesForEntryOnly.Count + " scripts selected, " + (this._localFilesForEntryOnly.Count - alreadyExisting.Count) + " eligible for update.";
                this.goButton.Enabled = true;
            }

            // Removal happens after the counts above are taken and matches by file name, leaving
            // only eligible files for `goButton_Click`.
            this._localFilesForEntryOnly.RemoveAll(f => alreadyExisting.Contains(f.Name));
        }

        /// <summary>
        /// Records each remaining file through `MarkLocalPatchAsExecuted`, in patch order, and
        /// stops at the first failure.
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            int successCount = 0;
            string err = string.Empty;

            _localFilesForEntryOnly.Sort((f1, f2) => FileInfoHelpers.PatchId(f1) - FileInfoHelpers.PatchId(f2));
            int total = _localFilesForEntryOnly.Count;

            this.StatusLabel.ForeColor = System.Drawing.Color.Black;
            this.StatusLabel.Text = string.Empty;

            foreach (FileInfo file in _localFilesForEntryOnly)
            {
                if (!_dbService.MarkLocalPatchAsExecuted(file, out err))
                {
                    this.StatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.StatusLabel.Text = successCount + " out of " + _localFilesForEntryOnly.Count + " scripts updated. Check the error and select scripts again." + Environment.NewLine + "Error - " + err;
                    break;
                }

                successCount++;
            }

            // Any recorded patch changes which files count as new, so the list is rebuilt, with
            // every new script ticked.
            if (successCount > 0)
            {
                LoadScriptFiles(true);
            }

            // `total` was taken before the loop. For example, with three files where the second
            // fails, this reads "1 out of 3 script(s) updated." Go stays disabled until the files
            // are picked again.
            this.SelectedTotalCountLabel.Text = successCount + " out of " + total + " script(s) updated.";
            this.SummaryLabel.Text = string.Empty;
            this.goButton.Enabled = false;
        }
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            var settingForm = new SettingsForm();
            if (settingForm.ShowDialog(this) == DialogResult.OK)
            {
                // Settings are reread here, and `MainForm_Load` also rebuilds `_dbService` through
                // `AreSettingsValid` when a valid setting exists.
                this._settings = this.SettingsService.GetSettings(Environment.UserName, Environment.MachineName);
                MainForm_Load(sender, e);
            }
        }

        /// <summary>
        /// `totalToUpdate` is counted before any script runs. Each ticked row is turned back into a
        /// file path as the scripts folder plus a backslash plus the row name, and the loop stops
        /// at the first failure.
        /// </summary>
        private void ExecutedSelectedFilesButton_Click(object sender, EventArgs e)
        {
            if (SelectedRows > 0)
            {
                var totalToUpdate = SelectedRows;
                int updatedCount = 0;
                string err = string.Empty;

                GridStatusLabel.ForeColor = System.Drawing.Color.Red;

                foreach (DataGridViewRow row in ScriptsDataGrid.Rows)
                {
                    var fileRow = row.DataBoundItem as FileRow;
                    if (fileRow.Select)
                    {
                        GridStatusLabel.Text = "Executing script - " + fileRow.Name;
                        if (_dbService.ExecuteScriptFile(new FileInfo(_settings.LocalScriptsFolder + "\\" + fileRow.Name), out err))
                        {
                            updatedCount++;
                        }
                        else
                        {
                            GridStatusLabel.Text = "Error occured while executing - " + fileRow.Name + Environment.NewLine + err;
                            break;
                        }
                    }
                }

                if (updatedCount > 0)
                {
                    // Rows are ticked again only after full success; after a partial run the
                    // rebuilt grid comes back with every row unticked.
                    LoadScriptFiles(updatedCount == totalToUpdate);
                }

                if (updatedCount == totalToUpdate)
                {
                    this.GridSummaryLabel.Text = "All " + totalToUpdate + " script(s) successfully executed.";
                    GridStatusLabel.ForeColor = System.Drawing.Color.Black;
                    GridStatusLabel.Text = string.Empty;
                }
                else
                {
                    // Set red again because the reload above goes through `SetGridSelect`, which
                    // resets this label to black while the error text stays.
                    GridStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.GridSummaryLabel.Text = updatedCount + " of " + totalToUpdate + " scripts executed.";
                }
            }
            else
            {
                MessageBox.Show("No files selected to execute.", "No scripts selected", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Public and wired to the Reload Scripts button; it clears every message and rebuilds the
        /// list with all new scripts ticked.
        /// </summary>
        public void ReloadScriptFiles(object sender, EventArgs e)
        {
            ClearErrorAndStatus();
            LoadScriptFiles(true);
        }

        private void UnSelectAllLinkLabel_Click(object sender, EventArgs e)
        {
            SetGridSelect(false);
        }

        private void SelectAllLinkLabel_Click(object sender, EventArgs e)
        {
            SetGridSelect(true);
        }

        private void AboutButton_Click(object sender, EventArgs e)
        {
            var about = new About();
            about.ShowDialog(this);
        }

        /// <summary>
        /// Leaves only Settings and About usable.
        /// </summary>
        private void NoSettingsAvailableView()
        {
            this.StartupMsgLabel.Text = ErrMsgNoSettings;
            this.DataSourceCheckBox.Text = string.Empty;
            this.TotalCountLabel.Text = string.Empty;
            this.DataSourceCheckBox.Enabled = false;
            this.ViewTabs.Enabled = false;
            ReloadScriptsButton.Enabled = false;
        }

        /// <summary>
        /// Reads settings and creates the database service only when a valid setting exists for the
        /// current user and machine. Otherwise it returns false without touching `_settings` or
        /// `_dbService`.
        /// </summary>
        private bool AreSettingsValid()
        {
            if (!this.SettingsService.AValidSettingExistsForUser(Environment.UserName, Environment.MachineName))
            {
                return false;
            }

            _settings = this.SettingsService.GetSettings(Environment.UserName, Environment.MachineName);
            _dbService = DBServicesFactory.GetDBService(_settings);
            this.StartupMsgLabel.Text = string.Empty;
            return true;
        }

        private bool IsBootstrappingDone()
        {
            string err = string.Empty;

            // If the tracking table is missing, the user is asked to create it. Answering No, or a
            // failed create, returns false, and the caller then unticks the box.
            if (!_dbService.IsSchemaChangesTableCreated(out err))
            {
                if (MessageBox.Show(BootstrapConfirmation, "Bootstrap Database", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (!_dbService.CreateSchemaChangesTable(out err))
                    {
                        MessageBox.Show("Error occured - " + err, "Error", MessageBoxButtons.OK);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // The table was reported present but an error text came back, so the check is
                // treated as failed.
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show("Error occured - " + err, "Error", MessageBoxButtons.OK);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when the executed patches could not be read.
        /// </summary>
        private bool LoadScriptFiles(bool selectAllNewScripts)
        {
            string err;
            // On an error, `_newScriptFiles` and the grid keep their previous contents and the
            // caller receives false.
            var alreadyExecutedPatches = _dbService.GetExecutedPatches(out err);
            if (!string.IsNullOrEmpty(err))
            {
                this.StatusLabel.Text = "Error - " + err;
                return false;
            }

            // The extension match ignores case, so "a.SQL" counts; files whose patch id is in the
            // executed list are dropped.
            this._newScriptFiles = new DirectoryInfo(_settings.LocalScriptsFolder).GetFiles().Where(file => file.Name.EndsWith(".sql", StringComparison.CurrentCultureIgnoreCase) &&
                                                                                                    !alreadyExecutedPatches.Contains(FileInfoHelpers.PatchId(file))).OrderBy(file => FileInfoHelpers.PatchId(file)).ToList();
            TotalCountLabel.Text = _newScriptFiles.Count + " not executed scripts found.";
            GridTotalCountLabel.Text = TotalCountLabel.Text;
            // Replaces the grid rows, so any ticks the user made are lost and every row takes this
            // one value.
            SetGridSelect(selectAllNewScripts);
            return true;
        }

        /// <summary>
        /// Compares the number of `.sql` files with the number of distinct patch ids among them.
        /// For example, ids 1, 2, 2, 3, 4 give 5 against 4, so this returns true.
        /// </summary>
        private bool DoDuplicatePatchesExist()
        {
            var totalSqlUpdateFiles = new DirectoryInfo(_settings.LocalScriptsFolder).GetFiles().Where(file => file.Name.EndsWith(".sql", StringComparison.CurrentCultureIgnoreCase)).Count();
            var distinctTotalSqlUpdateFiles = new DirectoryInfo(_settings.LocalScriptsFolder).GetFiles().Where(file => file.Name.EndsWith(".sql", StringComparison.CurrentCultureIgnoreCase)).Select(file => FileInfoHelpers.PatchId(file)).Distinct().Count();

            return totalSqlUpdateFiles != distinctTotalSqlUpdateFiles;
        }

        private void SetGridSelect(bool selected)
        {
            // A new `FileRow` list is bound each time, in patch order, with every row's Select set
            // to the same value.
            this.ScriptsDataGrid.DataSource = this._newScriptFiles.OrderBy(file => FileInfoHelpers.PatchId(file)).Select(file => new FileRow() { Select = selected, Patch = FileInfoHelpers.PatchId(file), Name = file.Name, Modified = file.LastWriteTime}).ToList();
            this.GridStatusLabel.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Clears the result, status and selection labels on both tabs; the not-executed count
        /// labels are left as they are.
        /// </summary>
        private void ClearErrorAndStatus()
        {
            SummaryLabel.Text = string.Empty;
            StatusLabel.Text = string.Empty;
            StatusLabel.ForeColor = System.Drawing.Color.Black;

            GridSummaryLabel.Text = string.Empty;
            GridStatusLabel.Text = string.Empty;
            GridStatusLabel.ForeColor = System.Drawing.Color.Black;

            SelectedTotalCountLabel.Text = string.Empty;
            this.selectedFileLabel.Text = string.Empty;
        }

        /// <summary>
        /// Walks the bound rows on every read and counts the `FileRow` items whose Select is true.
        /// </summary>
        private int SelectedRows
        {
            get
            {
                int count = 0;

                foreach (DataGridViewRow row in ScriptsDataGrid.Rows)
                {
                    var fileRow = row.DataBoundItem as FileRow;
                    if (fileRow.Select)
                    { 
                        count++;
                    }
                }

                return count;
            }
        }

    }
}
