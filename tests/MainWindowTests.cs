/*
 * Tests the main form through its named controls. Each test opens the form, clicks buttons, fills
 * or reads the dialogs those clicks open, then checks label text and enabled states. A dialog step
 * pairs a handler that works inside the dialog and closes it with the click that opens it.
 * Settings saved on a form stay in effect for that form's later steps.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DatabaseSynchronizer.Tests {
	public class MainWindowTests : FormTest {
		[Fact]
		public void WithNoSettingsTheMainWindowAsksForThemAndDisablesTheDatabase() {
			var form = OpenMainForm();

			Assert.Equal("To set up the Database Synchronizer, click on the setting button.", Text(form, "StartupMsgLabel"));
			Assert.False(Find<CheckBox>(form, "DataSourceCheckBox").Enabled);
			Assert.False(Find<TabControl>(form, "ViewTabs").Enabled);
		}

		[Fact]
		public void AboutButtonOpensTheAboutDialog() {
			var form = OpenMainForm();
			string shown = null;

			// The handler records the dialog name and its label text, then closes the dialog with
			// OK, so the assertion below sees what the dialog showed.
			OnDialog(dialog => { shown = dialog.Name + ": " + Text(dialog, "NameLabel"); Click(dialog, "OkButton"); }, () => Click(form, "AboutButton"));

			Assert.StartsWith("About: Database Synchronizer 1.0", shown);
		}

		[Fact]
		public void SettingsSavedInTheDialogChooseTheDatabaseOnlyWithAnExistingScriptsFolder() {
			var form = OpenMainForm();
			string shownAgain = null;

			SaveInSettingsDialog(form, "Server=dbhost;Database=shop", ScriptsFolder);
			// The label names the Database part, shop, and the Server part, dbhost, of the saved
			// connection string.
			Assert.Equal("I am working with Database – shop on dbhost.", Text(form, "DataSourceCheckBox"));
			Assert.True(Find<CheckBox>(form, "DataSourceCheckBox").Enabled);

			// Reopening the settings dialog shows the saved connection string again. Cancel closes
			// it without saving.
			OnDialog(dialog => { shownAgain = Text(dialog, "ConnectionStringTextBox"); Click(dialog, "CancelDialogButton"); }, () => Click(form, "buttonSettings"));
			Assert.Equal("Server=dbhost;Database=shop", shownAgain);

			// A scripts folder path under ScriptsFolder named missing sends the form back to its
			// startup message and disables the database check box.
			SaveInSettingsDialog(form, "Server=dbhost;Database=shop", Path.Combine(ScriptsFolder, "missing"));
			Assert.Equal("To set up the Database Synchronizer, click on the setting button.", Text(form, "StartupMsgLabel"));
			Assert.False(Find<CheckBox>(form, "DataSourceCheckBox").Enabled);
		}

		/// <summary>
		/// Opens the settings dialog with the settings button, fills both text boxes and saves with
		/// OK.
		/// </summary>
		private static void SaveInSettingsDialog(Form form, string connectionString, string scriptsFolder) {
			OnDialog(dialog => {
				Find<TextBox>(dialog, "ConnectionStringTextBox").Text = connectionString;
				Find<TextBox>(dialog, "ScriptsFolderTextBox").Text = scriptsFolder;
				Click(dialog, "OkButton");
			}, () => Click(form, "buttonSettings"));
		}
	}
}
