/*
 * Wraps one Team Foundation Server connection that is built in the constructor and then queried
 * through the catalog API. GetProjectCollection fetches the project collection nodes under the
 * configuration server and caches them in _projects. The Guid overload of GetProjectFolders
 * searches that cache, so GetProjectCollection must have succeeded first. Each public query
 * catches any exception, returns its message through errorMsg and leaves the result null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.Framework.Client;
using Microsoft.TeamFoundation.Framework.Common;
using Microsoft.TeamFoundation.VersionControl.Client;

namespace DatabaseSynchronizer {
	public class TFSService {
		readonly Uri _tfsUri;
		readonly NetworkCredential _networkCredentials;

		readonly TfsTeamProjectCollection _tfsServer;

		/// <summary>
		/// Cache written by GetProjectCollection on every call, including null after a failure, and
		/// read only by the Guid overload of GetProjectFolders.
		/// </summary>
		private ReadOnlyCollection<CatalogNode> _projects;

		public TFSService(Uri tfsUri, NetworkCredential networkCredentials) {
			_tfsUri = tfsUri;
			_networkCredentials = networkCredentials;

			// With no credentials the collection is opened with its default credential handling;
			// otherwise the NetworkCredential is passed through
			// CredentialFactory.CreateCredentials.
			if (_networkCredentials == null) {
				_tfsServer = new TfsTeamProjectCollection(_tfsUri);
			} else {
				_tfsServer = new TfsTeamProjectCollection(_tfsUri, CredentialFactory.CreateCredentials(_networkCredentials));
			}
		}

		/// <summary>
		/// Gets the list of Team Project Collections.
		/// </summary>
		/// <param name="errorMsg">The error message in the event the list couldn't be retrieved.</param>
		/// <returns>The list of Team Project Collections if successful, otherwise null.</returns>
		public ReadOnlyCollection<CatalogNode> GetProjectCollection(out string errorMsg) {
			ReadOnlyCollection<CatalogNode> result = null;
			errorMsg = string.Empty;

			try {
				// The false argument keeps the query non-recursive, so only the immediate project
				// collection children of the catalog root come back.
				result = _tfsServer.ConfigurationServer.CatalogNode.QueryChildren(new[] { CatalogResourceTypes.ProjectCollection }, false, CatalogQueryOptions.None);
			} catch (Exception ex) {
				errorMsg = ex.Message;
			}

			// Assigned even when the query failed, so a failed call clears the cache to null and
			// later Guid lookups then fail with an error message.
			_projects = result;

			return result;
		}

		/// <summary>
		/// Lists every resource type, so the queries that use it return direct children of any kind
		/// rather than only one.
		/// </summary>
		private static Guid[] _qryAll = new Guid[] { CatalogResourceTypes.AnalysisDatabase, CatalogResourceTypes.ApplicationDatabase, CatalogResourceTypes.DataCollector, CatalogResourceTypes.GenericLink, CatalogResourceTypes.InfrastructureRoot, CatalogResourceTypes.Machine, CatalogResourceTypes.OrganizationalRoot, CatalogResourceTypes.ProcessGuidanceSite, CatalogResourceTypes.ProjectCollection, CatalogResourceTypes.ProjectCollectionDatabase, CatalogResourceTypes.ProjectPortal, CatalogResourceTypes.ReportingConfiguration, CatalogResourceTypes.ReportingFolder, CatalogResourceTypes.ReportingServer, CatalogResourceTypes.ResourceFolder, CatalogResourceTypes.SharePointSiteCreationLocation, CatalogResourceTypes.SharePointWebApplication, CatalogResourceTypes.SqlAnalysisInstance, CatalogResourceTypes.SqlDatabaseInstance, CatalogResourceTypes.SqlReportingInstance, CatalogResourceTypes.TeamFoundationServerInstance, CatalogResourceTypes.TeamFoundationWebApplication, CatalogResourceTypes.TeamProject, CatalogResourceTypes.TeamSystemWebAccess, CatalogResourceTypes.TestController, CatalogResourceTypes.TestEnvironment, CatalogResourceTypes.WarehouseDatabase };

		/// <summary>
		/// Gets a list of folders under a given Team Project Collection.
		/// </summary>
		/// <param name="tfsCollection">The Team Project Collection to search under.</param>
		/// <param name="errorMsg">The error message to return.</param>
		/// <returns>The list of folders if found.</returns>
		public ReadOnlyCollection<CatalogNode> GetProjectFolders(CatalogNode tfsCollection, out string errorMsg) {
			ReadOnlyCollection<CatalogNode> result = null;
			errorMsg = string.Empty;

			try {
				// Non-recursive, so only nodes directly under the given collection are returned.
				result = tfsCollection.QueryChildren(_qryAll, false, CatalogQueryOptions.None);
			} catch (Exception ex) {
				errorMsg = ex.Message;
			}

			return result;
		}

		public ReadOnlyCollection<CatalogNode> GetProjectFolders(string path, out string errorMsg) {
			ReadOnlyCollection<CatalogNode> result = null;
			errorMsg = string.Empty;

			try {
				var vcs = _tfsServer.GetService(typeof(VersionControlServer)) as VersionControlServer;

				vcs.QueryWorkspaces(string.Empty, _tfsServer.ConfigurationServer.ClientCacheDirectoryForInstance, Environment.MachineName);

				vcs.GetItems("$/EHSHealthPortal/Solution/");
			} catch (Exception ex) {
				errorMsg = ex.Message;
			}

			return result;
		}

		public ReadOnlyCollection<CatalogNode> GetProjectFolders(Guid collectionId, Guid projectNodeId, out string errorMsg) {
			ReadOnlyCollection<CatalogNode> result = null;
			errorMsg = string.Empty;

			try {
				List<KeyValuePair<string, string>> criteria = new List<KeyValuePair<string, string>>();
				// The Identifier criterion restricts the children to those whose Identifier
				// property equals the project node's Guid string.
				criteria.Add(new KeyValuePair<string, string>("Identifier", projectNodeId.ToString()));

				// Single throws if no cached collection matches collectionId, if more than one
				// matches, or if _projects is null; each of these lands in the catch and is
				// returned as errorMsg.
				result = _projects.Single(p => p.Resource.Identifier == collectionId).QueryChildren(_qryAll, criteria, false, CatalogQueryOptions.None);
			} catch (Exception ex) {
				errorMsg = ex.Message;
			}

			return result;
		}
	}
}
