using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DatabaseSynchronizer.Tests {
	/// <summary>
	/// Each test starts with saved settings that point to a freshly recreated, empty test database.
	/// </summary>
	public class DatabaseTests : FormTest {
		public DatabaseTests() {
			UseTestDatabase();
		}

		[Fact]
		public void CheckingTheDatabaseCreatesTheTableListsNewScriptsAndRefusesDuplicatePatchesOrAnUnreadableTable() {
			Script("1.sql", "SELECT 1");
			Script("2.sql", "SELECT 2");
			// Only .sql files count as scripts, so two are found, not three.
			Script("notes.txt", "not a script");
			var form = OpenMainForm();
			var checkBox = Find<CheckBox>(form, "DataSourceCheckBox");

			// With no SchemaChanges table, checking the box brings up a question; answering Yes
			// creates the table.
			OnDialog(dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick(), () => checkBox.Checked = true);
			Assert.Equal("2 not executed scripts found.", Text(form, "TotalCountLabel"));
			Assert.True(Find<TabControl>(form, "ViewTabs").Enabled);

			checkBox.Checked = false;
			// This file shares patch id 2 with 2.sql, since the id is the number before the first
			// dot.
			Script("2.again.sql", "SELECT 2");
			checkBox.Checked = true;
			Assert.Equal("Multiple files with the same Patch number found in the Scripts folder.", Text(form, "StartupMsgLabel"));
			Assert.False(checkBox.Checked);
			Assert.False(Find<TabControl>(form, "ViewTabs").Enabled);

			File.Delete(Path.Combine(ScriptsFolder, "2.again.sql"));
			// With the column renamed, reading PatchId fails, and the error must uncheck the box
			// and lock the tabs.
			Query("ALTER TABLE SchemaChanges RENAME COLUMN PatchId TO Patch");
			form = OpenMainForm();
			checkBox = Find<CheckBox>(form, "DataSourceCheckBox");
			checkBox.Checked = true;
			Assert.StartsWith("Error - Unknown column 'PatchId'", Text(form, "StatusLabel"));
			Assert.False(checkBox.Checked);
			Assert.False(Find<TabControl>(form, "ViewTabs").Enabled);
		}

		[Fact]
		public void UpdateDatabaseSchemaRunsNewScriptsInPatchOrderAndStopsAtAFailingOne() {
			// The files are written out of order, and they must run by number: 1, 2, 10, not in
			// text order. 1.sql creates the table the others insert into.
			Script("10.sql", "INSERT INTO runs (patch) VALUES (10)");
			Script("2.sql", "INSERT INTO runs (patch) VALUES (2)");
			Script("1.sql", "CREATE TABLE runs (id INT AUTO_INCREMENT PRIMARY KEY, patch INT); INSERT INTO runs (patch) VALUES (1)");
			var form = CheckedMainForm();

			Click(form, "UpdateDBbutton");
			Assert.Equal("All scripts successfully executed.", Text(form, "SummaryLabel"));
			Assert.Equal("1,2,10", Query("SELECT patch FROM runs ORDER BY id"));
			Assert.Equal("1,2,10", Query("SELECT PatchId FROM SchemaChanges ORDER BY PatchId"));
			Assert.Equal("0 not executed scripts found.", Text(form, "TotalCountLabel"));

			Script("11.sql", "INSERT INTO runs (patch) VALUES (11)");
			Script("12.sql", "INSERT INTO missing_table VALUES (12)");
			Script("13.sql", "INSERT INTO runs (patch) VALUES (13)");
			Click(form, "ReloadScriptsButton");
			Click(form, "UpdateDBbutton");
			// 11 runs, 12 fails, and 13 is never tried, which gives 1 of 3.
			Assert.Equal("1 of 3 scripts executed.", Text(form, "SummaryLabel"));
			Assert.Contains("Error occured while executing - 12.sql", Text(form, "StatusLabel"));
			Assert.Contains("missing_table", Text(form, "StatusLabel"));
			Assert.Equal("1,2,10,11", Query("SELECT patch FROM runs ORDER BY id"));
			// The failing patch is not recorded, and neither is the one after it.
			Assert.Equal("1,2,10,11", Query("SELECT PatchId FROM SchemaChanges ORDER BY PatchId"));
		}

		[Fact]
		public void ReloadScriptsPicksUpAFileAddedToTheFolder() {
			Script("1.sql", "SELECT 1");
			var form = CheckedMainForm();
			Assert.Equal("1 not executed scripts found.", Text(form, "TotalCountLabel"));

			// An upper-case extension still counts as a script.
			Script("2.SQL", "SELECT 2");
			Click(form, "ReloadScriptsButton");

			Assert.Equal("2 not executed scripts found.", Text(form, "TotalCountLabel"));

			// With the table gone, reloading must report an error instead of a list.
			Query("DROP TABLE SchemaChanges");
			Click(form, "ReloadScriptsButton");
			Assert.StartsWith("Error - ", Text(form, "StatusLabel"));
		}

		[Fact]
		public void GridViewExecutesOnlyTheCheckedRows() {
			Script("1.sql", "CREATE TABLE one (a INT)");
			Script("2.sql", "CREATE TABLE two (a INT)");
			Script("3.sql", "CREATE TABLE three (a INT)");
			var form = CheckedMainForm();
			var grid = Find<DataGridView>(form, "ScriptsDataGrid");
			// Tab 1 holds the grid.
			Find<TabControl>(form, "ViewTabs").SelectedIndex = 1;

			ClickLink(form, "UnSelectAllLinkLabel");
			Assert.All(grid.Rows.Cast<DataGridViewRow>(), row => Assert.False((bool)row.Cells["Select"].Value));
			ClickLink(form, "SelectAllLinkLabel");
			// Row 1 is 2.sql, so only 1.sql and 3.sql should run.
			grid.Rows[1].Cells["Select"].Value = false;
			Click(form, "ExecutedSelectedFilesButton");

			Assert.Equal("All 2 script(s) successfully executed.", Text(form, "GridSummaryLabel"));
			Assert.Equal("one,three", Query("SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name <> 'SchemaChanges' ORDER BY table_name"));
			Assert.Equal("1,3", Query("SELECT PatchId FROM SchemaChanges ORDER BY PatchId"));
			// Executed rows leave the grid, so only the unchecked script stays.
			Assert.Equal("2.sql", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);
		}

		[Fact]
		public void UpdateScriptsICreatedThenGoRecordsThePickedFilesWithoutRunningThem() {
			Script("1.sql", "CREATE TABLE one (a INT)");
			Script("2.sql", "CREATE TABLE two (a INT)");
			Script("3.sql", "CREATE TABLE three (a INT)");
			var form = CheckedMainForm();

			string err;
			// Recording 2.sql directly makes the dialog list it as already existing.
			Assert.True(DBService().MarkLocalPatchAsExecuted(new FileInfo(Path.Combine(ScriptsFolder, "2.sql")), out err), err);

			OnDialog(dialog => {
				// The file name box is the only empty combo box. Quoted names pick several files
				// at once.
				Descendants(dialog).OfType<ComboBox>().Single(c => c.Text == string.Empty).Text = "\"2.sql\" \"1.sql\"";
				Descendants(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
			}, () => Click(form, "updateLocalScriptButton"));
			Assert.Equal("1.sql" + Environment.NewLine + "Already exists -> 2.sql", Text(form, "selectedFileLabel"));
			Assert.Equal("2 scripts selected, 1 eligible for update.", Text(form, "SelectedTotalCountLabel"));

			Click(form, "goButton");
			Assert.Equal("1 out of 1 script(s) updated.", Text(form, "SelectedTotalCountLabel"));
			Assert.Equal("1,2", Query("SELECT PatchId FROM SchemaChanges ORDER BY PatchId"));
			// Go only records the patches, so no script tables are created.
			Assert.Equal("", Query("SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name <> 'SchemaChanges'"));
			Assert.Equal("1 not executed scripts found.", Text(form, "TotalCountLabel"));
		}

		/// <summary>
		/// Controls lists only direct children, so the search recurses depth first.
		/// </summary>
		private static IEnumerable<Control> Descendants(Control control) {
			foreach (Control child in control.Controls) {
				yield return child;
				foreach (var descendant in Descendants(child)) {
					yield return descendant;
				}
			}
		}

		private IDBService DBService() {
			// Built from the same saved settings the form uses.
			return DBServicesFactory.GetDBService(new SettingsService().GetSettings(Environment.UserName, Environment.MachineName));
		}

		/// <summary>
		/// The main window with the schema changes table in place and the database checked.
		/// </summary>
		private MainForm CheckedMainForm() {
			string err;
			// Creating the table first keeps checking the box from bringing up the create
			// question.
			Assert.True(DBService().CreateSchemaChangesTable(out err), err);
			var form = OpenMainForm();
			Find<CheckBox>(form, "DataSourceCheckBox").Checked = true;
			// Lets the handlers for the check run before the test goes on.
			Application.DoEvents();
			return form;
		}

		private static void ClickLink(Form form, string name) {
			// LinkLabel has no PerformClick, so the protected OnClick is called by reflection to
			// raise Click.
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Find<LinkLabel>(form, name), new object[] { EventArgs.Empty });
		}
	}
}
