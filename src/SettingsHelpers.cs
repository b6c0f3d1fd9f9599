using MySqlConnector;

namespace DatabaseSynchronizer {
	public static class SettingsHelpers {
		/// <summary>
		/// Gets the database named in the settings' connection string.
		/// </summary>
		public static string InitialCatalog(Settings settings) {
			return new MySqlConnectionStringBuilder(settings.ConnectionString).Database;
		}

		/// <summary>
		/// Gets the server named in the settings' connection string.
		/// </summary>
		public static string DataSource(Settings settings) {
			return new MySqlConnectionStringBuilder(settings.ConnectionString).Server;
		}
	}
}
