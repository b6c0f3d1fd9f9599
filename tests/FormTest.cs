using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DatabaseSynchronizer.Tests {
	/// <summary>
	/// Starts each test with no settings file, an empty scripts folder and a clean test database.
	/// </summary>
	public abstract class FormTest : IDisposable {
		/// <summary>
		/// A new folder per test instance, so scripts from other tests never show up.
		/// </summary>
		protected readonly string ScriptsFolder = Path.Combine(Path.GetTempPath(), "dbsync-scripts-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Null when the variable is unset; UseTestDatabase asserts on that.
		/// </summary>
		protected readonly string ConnectionString = Environment.GetEnvironmentVariable("DBSYNC_TEST_CONNECTION");

		/// <summary>
		/// Tests share the settings file and the database, so parallel runs are turned off for the
		/// assembly.
		/// </summary>
		protected FormTest() {
			// The settings file next to the binaries is removed, so no test sees settings saved by
			// another.
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseSynchronizer.Settings.xml"));
			Directory.CreateDirectory(ScriptsFolder);
		}

		public void Dispose() {
			// Copied to a list first, because a disposed form drops out of OpenForms during the
			// loop.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
				form.Dispose();
			}
			Directory.Delete(ScriptsFolder, true);
		}

		/// <summary>
		/// Saves these settings and empties the test database.
		/// </summary>
		protected void UseTestDatabase() {
			Assert.False(string.IsNullOrEmpty(ConnectionString), "Set DBSYNC_TEST_CONNECTION to the test database's connection string.");
			string err;
			Assert.True(new SettingsService().SaveSettings(new Settings { UserName = Environment.UserName, MachineName = Environment.MachineName, ConnectionString = ConnectionString, LocalScriptsFolder = ScriptsFolder }, out err), err);

			var database = new MySqlConnectionStringBuilder(ConnectionString).Database;
			// The connection leaves out the database, since the database is dropped and may not
			// exist yet.
			var server = new MySqlConnectionStringBuilder(ConnectionString) { Database = string.Empty };
			using (var connection = new MySqlConnection(server.ConnectionString)) {
				connection.Open();
				new MySqlCommand("DROP DATABASE IF EXISTS `" + database + "`; CREATE DATABASE `" + database + "`", connection).ExecuteNonQuery();
			}
		}

		protected string Query(string sql) {
			using (var connection = new MySqlConnection(ConnectionString)) {
				connection.Open();
				using (var reader = new MySqlCommand(sql, connection).ExecuteReader()) {
					var values = new System.Collections.Generic.List<string>();
					while (reader.Read()) {
						// Values are joined with commas: rows 1, 2 and 10 give "1,2,10", and no
						// rows give "".
						values.Add(Convert.ToString(reader.GetValue(0)));
					}
					return string.Join(",", values);
				}
			}
		}

		protected void Script(string name, string sql) {
			File.WriteAllText(Path.Combine(ScriptsFolder, name), sql);
		}

		protected static MainForm OpenMainForm() {
			var form = new MainForm(new string[0]);
			form.Show();
			// Lets the form's load and show handlers run before the test asserts.
			Application.DoEvents();
			return form;
		}

		protected static T Find<T>(Form form, string name) where T : Control {
			// Single throws unless exactly one control in the whole tree has the name.
			return (T)form.Controls.Find(name, true).Single();
		}

		protected static string Text(Form form, string name) {
			return Find<Control>(form, name).Text;
		}

		protected static void Click(Form form, string name) {
			Find<Button>(form, name).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Acts on the next modal dialog once it is shown, while the caller's action waits on it.
		/// </summary>
		protected static void OnDialog(Action<Form> act, Action open) {
			Exception error = null;
			// A Windows Forms timer ticks on the UI thread. It keeps firing while open() is
			// blocked in a modal loop.
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) => {
				// The main window is not modal, so only the dialog matches.
				var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
				if (dialog != null) {
					// Stopped first, so act runs once, even if it opens another dialog.
					timer.Stop();
					try {
						act(dialog);
					} catch (Exception ex) {
						// Closing the dialog lets open() return, and the error is then thrown on
						// the caller's side.
						error = ex;
						dialog.Close();
					}
				}
			};
			timer.Start();
			open();
			timer.Dispose();
			if (error != null) {
				throw error;
			}
		}
	}
}
