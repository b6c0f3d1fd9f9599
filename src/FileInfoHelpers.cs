using System.IO;

namespace DatabaseSynchronizer {
	public static class FileInfoHelpers {
		/// <summary>
		/// Extracts the Patch ID associated with the patch file.
		/// </summary>
		/// <param name="fileInfo">The file to interrogate for the Patch ID.</param>
		/// <returns>The specified patch ID, or 0 if one is not found.</returns>
		public static int PatchId(this FileInfo fileInfo) {
			int id;
			int dotIndex = fileInfo.Name.IndexOf('.', 0);
			// Takes the text before the first dot, or the whole name if none; "0042.fix.sql" gives
			// 42, while "v2.sql" or a leading dot gives 0.
			int.TryParse(dotIndex < 0 ? fileInfo.Name : fileInfo.Name.Substring(0, dotIndex), out id);

			return id;
		}
	}
}
