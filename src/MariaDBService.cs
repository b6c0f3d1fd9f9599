using System;
using System.Collections.Generic;
using System.IO;
using MySqlConnector;

namespace DatabaseSynchronizer {
	/// <summary>
	/// The database service on MariaDB: patches are recorded in the SchemaChanges table of the
	/// connection string's database, once each by patch id.
	/// </summary>
	public class MariaDBService : IDBService {
		readonly string _connectionString;

		public MariaDBService(string connectionString) {
			_connectionString = connectionString;
		}

		public bool IsSchemaChangesTableCreated(out string errorMsg) {
			long count = 0;
			// If the query fails, count stays 0, so false can also mean an error; a non-empty
			// errorMsg tells the two apart.
			Run(connection => count = (long)Command(connection, "SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tableName", new MySqlParameter("@tableName", "SchemaChanges")).ExecuteScalar(), out errorMsg);

			return count > 0;
		}

		public bool CreateSchemaChangesTable(out string errorMsg) {
			// This fails if the table already exists. PatchId is the primary key, so each patch
			// can be recorded only once.
			return Run(connection => Command(connection, "CREATE TABLE SchemaChanges (PatchId INT NOT NULL PRIMARY KEY, ScriptName VARCHAR(255) NOT NULL, DateApplied DATETIME NOT NULL)").ExecuteNonQuery(), out errorMsg);
		}

		public List<int> GetExecutedPatches(out string errorMsg) {
			var patches = new List<int>();
			bool done = Run(connection => {
				using (var reader = Command(connection, "SELECT PatchId FROM SchemaChanges").ExecuteReader()) {
					while (reader.Read()) {
						patches.Add(reader.GetInt32(0));
					}
				}
			}, out errorMsg);

			// Null means the read failed; an empty list means no patch is recorded yet.
			return done ? patches : null;
		}

		public bool ExecuteScriptFile(FileInfo scriptFile, out string errorMsg) {
			return Run(connection => {
				// The whole file is sent as one command, so a script may hold several statements.
				// It runs before Record, so a failing script leaves no row in SchemaChanges.
				Command(connection, File.ReadAllText(scriptFile.FullName)).ExecuteNonQuery();
				Record(connection, scriptFile);
			}, out errorMsg);
		}

		public bool IsPatchExecuted(int patchId, out string errorMsg) {
			long count = 0;
			// Same as the table check: a failed query leaves count at 0 and reads as not executed.
			Run(connection => count = (long)Command(connection, "SELECT COUNT(*) FROM SchemaChanges WHERE PatchId = @patchId", new MySqlParameter("@patchId", patchId)).ExecuteScalar(), out errorMsg);

			return count > 0;
		}

		public bool MarkLocalPatchAsExecuted(FileInfo scriptFile, out string errorMsg) {
			return Run(connection => Record(connection, scriptFile), out errorMsg);
		}

		private static void Record(MySqlConnection connection, FileInfo scriptFile) {
			// A second insert for a patch id already recorded violates the primary key, so the
			// caller gets false and the message.
			Command(connection, "INSERT INTO SchemaChanges (PatchId, ScriptName, DateApplied) VALUES (@patchId, @scriptName, NOW())", new MySqlParameter("@patchId", scriptFile.PatchId()), new MySqlParameter("@scriptName", scriptFile.Name)).ExecuteNonQuery();
		}

		private static MySqlCommand Command(MySqlConnection connection, string sql, params MySqlParameter[] parameters) {
			var command = new MySqlCommand(sql, connection);
			command.Parameters.AddRange(parameters);

			return command;
		}

		/// <summary>
		/// Runs the action on an open connection.
		/// </summary>
		/// <returns>True if it ran, otherwise false with the exception's message.</returns>
		private bool Run(Action<MySqlConnection> action, out string errorMsg) {
			// Empty on success, so callers can show it without a null check.
			errorMsg = string.Empty;

			try {
				// Each call opens its own connection, and the using block closes it even when the
				// action throws.
				using (var connection = new MySqlConnection(_connectionString)) {
					connection.Open();
					action(connection);
				}
			} catch (Exception ex) {
				errorMsg = ex.Message;
				return false;
			}

			return true;
		}
	}
}
