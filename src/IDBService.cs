using System.Collections.Generic;
using System.IO;

namespace DatabaseSynchronizer {
	/// <summary>
	/// The database being kept in step, with its schema changes table. Each call reports failure
	/// by its result, with the error message, never by throwing.
	/// </summary>
	public interface IDBService {
		/// <summary>
		/// Checks whether the schema changes table is in the database.
		/// </summary>
		bool IsSchemaChangesTableCreated(out string errorMsg);

		/// <summary>
		/// Creates the schema changes table.
		/// </summary>
		bool CreateSchemaChangesTable(out string errorMsg);

		/// <summary>
		/// Gets the patch ids recorded in the schema changes table.
		/// </summary>
		/// <returns>The patch ids, or null on error.</returns>
		List<int> GetExecutedPatches(out string errorMsg);

		/// <summary>
		/// Runs the script file's SQL and records its patch; nothing is recorded if the script fails.
		/// </summary>
		bool ExecuteScriptFile(FileInfo scriptFile, out string errorMsg);

		/// <summary>
		/// Checks whether the patch is recorded.
		/// </summary>
		bool IsPatchExecuted(int patchId, out string errorMsg);

		/// <summary>
		/// Records the patch file as executed without running it.
		/// </summary>
		bool MarkLocalPatchAsExecuted(FileInfo scriptFile, out string errorMsg);
	}
}
