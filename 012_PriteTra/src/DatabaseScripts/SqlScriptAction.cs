/*
 * Runs a SQL script file against the database named by the configured connection string.
 * ApplyPatch takes the script name from the element's file attribute and RevertPatch from its
 * restoreFile attribute. Each throws MessageFormatException when its attribute is empty or absent,
 * because GetAttribute returns an empty string in both cases.
 */
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using Contracts;
using PriteTra.Update.Client;
using Resources;
using Updater;

namespace DatabaseScripts
{
	// executeSql action implementation
	public sealed class SqlScriptAction: IXmlPatcher
	{
		public void ApplyPatch(string fromDir, string toDir, XmlElement ExecuteSql)
		{
			string fileName = ExecuteSql.GetAttribute("file");
			if (fileName == string.Empty)
				throw new MessageFormatException(
					string.Format(
                        LocalizedStrings.LocalizedText16(), 
						ExecuteSql.GetAttribute("type"), "file"));
			ExecSql(toDir, fileName);
		}

		public void RevertPatch(string fromDir, string toDir, XmlElement ExecuteSql)
		{
			string fileName = ExecuteSql.GetAttribute("restoreFile");
			if (fileName == string.Empty)
				throw new MessageFormatException(
					string.Format(
                        LocalizedStrings.LocalizedText16(),
						ExecuteSql.GetAttribute("name"), LocalizedStrings.LocalizedText07()));
			ExecSql(toDir, fileName);
		}

		private void ExecSql(string sharedFolder, string fileName)
		{
			// With an empty folder the name is used as given, so it resolves against the current
			// directory.
			if (sharedFolder != string.Empty)
				fileName = Path.Combine(sharedFolder, fileName);

			string SQL;
			// The whole script is read into memory, and the reader is closed before any connection
			// is opened.
			StreamReader reader = new StreamReader(fileName);
			try
			{
				SQL = reader.ReadToEnd();
			}
			finally
			{
				reader.Close();
			}

			SqlConnection conn = new SqlConnection(Configuration.ConnectionString());
			conn.Open();
			try
			{
				// The script text is sent as one command; any SQL error propagates to the caller
				// after the connection is closed.
				new SqlCommand(SQL, conn).ExecuteNonQuery();
			}
			finally
			{
				conn.Close();
			}
		}
	}
}
