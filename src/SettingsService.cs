using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DatabaseSynchronizer {
	/// <summary>
	/// Keeps every user's and machine's settings in one XML file beside the program, read anew on
	/// each call.
	/// </summary>
	public class SettingsService {
		readonly string _settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseSynchronizer.Settings.xml");
		readonly XmlSerializer _serializer = new XmlSerializer(typeof(List<Settings>));

		/// <summary>
		/// Checks that the user has, on the machine, a connection string and a scripts folder that
		/// exists.
		/// </summary>
		public bool AValidSettingExistsForUser(string userName, string machineName) {
			var settings = GetSettings(userName, machineName);

			return settings != null && !string.IsNullOrEmpty(settings.ConnectionString) && Directory.Exists(settings.LocalScriptsFolder);
		}

		/// <summary>
		/// Gets the user's settings on the machine.
		/// </summary>
		/// <returns>The settings, or null if there are none.</returns>
		public Settings GetSettings(string userName, string machineName) {
			return ReadAll().FirstOrDefault(s => s.UserName == userName && s.MachineName == machineName);
		}

		/// <summary>
		/// Saves the settings, in place of any that their user and machine had.
		/// </summary>
		/// <param name="settings">The settings to save.</param>
		/// <param name="errorMsg">The error message in the event they couldn't be saved.</param>
		/// <returns>True if saved, otherwise false.</returns>
		public bool SaveSettings(Settings settings, out string errorMsg) {
			errorMsg = string.Empty;

			try {
				var all = ReadAll();
				all.RemoveAll(s => s.UserName == settings.UserName && s.MachineName == settings.MachineName);
				all.Add(settings);

				using (var stream = File.Create(_settingsFile)) {
					_serializer.Serialize(stream, all);
				}
			} catch (Exception ex) {
				errorMsg = ex.Message;
				return false;
			}

			return true;
		}

		private List<Settings> ReadAll() {
			if (!File.Exists(_settingsFile)) {
				return new List<Settings>();
			}

			using (var stream = File.OpenRead(_settingsFile)) {
				return (List<Settings>)_serializer.Deserialize(stream);
			}
		}
	}
}
