namespace DatabaseSynchronizer {
	/// <summary>
	/// One user's settings on one machine.
	/// </summary>
	public class Settings {
		public string UserName { get; set; }

		public string MachineName { get; set; }

		/// <summary>
		/// The MariaDB connection string of the database to keep in step.
		/// </summary>
		public string ConnectionString { get; set; }

		/// <summary>
		/// The folder of the .sql patch files.
		/// </summary>
		public string LocalScriptsFolder { get; set; }
	}
}
