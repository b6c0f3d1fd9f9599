using System;

namespace DatabaseSynchronizer {
	/// <summary>
	/// One not-executed script as a row of the grid view.
	/// </summary>
	public class FileRow {
		public bool Select { get; set; }

		public int Patch { get; set; }

		public string Name { get; set; }

		public DateTime Modified { get; set; }
	}
}
