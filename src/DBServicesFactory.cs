namespace DatabaseSynchronizer {
	public static class DBServicesFactory {
		/// <summary>
		/// Creates the database service for the settings' connection string.
		/// </summary>
		public static IDBService GetDBService(Settings settings) {
			return new MariaDBService(settings.ConnectionString);
		}
	}
}
