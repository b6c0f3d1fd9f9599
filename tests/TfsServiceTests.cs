/*
 * Checks that the service reads a catalog at a Uri, here a temporary XML file of nested Node
 * elements. It must list the project collections and their team projects, found by resource type
 * and identifier. A missing catalog gives a null result and a message through the out parameter.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace DatabaseSynchronizer.Tests {
	public class TfsServiceTests {
		[Fact]
		public void ListsTheCatalogsCollectionsAndTheirProjects() {
			var sales = Guid.NewGuid();
			var web = Guid.NewGuid();
			// The catalog has two ProjectCollection nodes. Sales holds two TeamProject nodes and
			// Hr holds none, so both counts below are 2.
			var catalog = Path.GetTempFileName();
			File.WriteAllText(catalog, "<Node ResourceType='OrganizationalRoot'>"
				+ "<Node ResourceType='ProjectCollection' Identifier='" + sales + "' Name='Sales'>"
				+ "<Node ResourceType='TeamProject' Identifier='" + web + "' Name='Web'/>"
				+ "<Node ResourceType='TeamProject' Identifier='" + Guid.NewGuid() + "' Name='Shop'/></Node>"
				+ "<Node ResourceType='ProjectCollection' Identifier='" + Guid.NewGuid() + "' Name='Hr'/></Node>");
			var service = new TFSService(new Uri(catalog), new NetworkCredential("dev", "secret"));
			string err;

			var collections = service.GetProjectCollection(out err);
			Assert.Equal(2, collections.Count);
			Assert.Equal(2, service.GetProjectFolders(collections.Single(c => c.Resource.Identifier == sales), out err).Count);
			// Looking up by both the collection identifier and the project identifier narrows the
			// result to the single Web project.
			Assert.Equal(web, service.GetProjectFolders(sales, web, out err).Single().Resource.Identifier);
			File.Delete(catalog);
		}

		[Fact]
		public void AUriOfNoFileGivesNoCollectionsAndTheMessage() {
			string err;

			// The Uri points to a random name in the temp folder that was never created.
			Assert.Null(new TFSService(new Uri(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())), null).GetProjectCollection(out err));
			Assert.NotEmpty(err);
		}
	}
}
