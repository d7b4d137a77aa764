/*
 * Carries the server, database, credentials and security flag that the dialects parse out of
 * connection strings.
 */
namespace ConnectionModels
{
	public class ConnectionInfo
	{
		public string ServerName;

		public string DatabaseName;

		public string UserName;

		public string Password;

		public bool IntegratedSecurity;
	}
}
