using System.IO;
using Xunit;

namespace DatabaseSynchronizer.Tests {
	public class FileInfoHelpersTests {
		/// <summary>
		/// Leading zeros drop out, a name with no dot is all id, and a name that does not start
		/// with digits gives 0.
		/// </summary>
		[Theory]
		[InlineData("0042.fix.sql", 42)]
		[InlineData("7", 7)]
		[InlineData("v2.sql", 0)]
		public void PatchIdIsTheNumberBeforeTheFirstDot(string name, int patchId) {
			Assert.Equal(patchId, new FileInfo(name).PatchId());
		}
	}
}
