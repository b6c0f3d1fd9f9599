using System.Net;

namespace DatabaseSynchronizer {
	public static class CredentialFactory {
		/// <summary>
		/// Wraps the network credentials as the credentials a collection connection takes.
		/// </summary>
		/// <param name="networkCredential">The user's name, password and domain.</param>
		/// <returns>The credentials to connect with.</returns>
		public static ICredentials CreateCredentials(NetworkCredential networkCredential) {
			return networkCredential;
		}
	}
}
