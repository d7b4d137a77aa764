/*
 * Abstract base for database lifecycle logic shared by the SQL Server and PostgreSQL dialects; the
 * subclasses supply only SQL text, connection factories and connection-string parsing. Each
 * operation has a connection-string overload, which parses into ConnectionInfo and forwards to a
 * parameter overload. The parameter overload connects to the dialect's admin database, fills the
 * template with an escaped name and executes it. CreateDialect picks the subclass by dialect name.
 * TransformXml renders an XML model through an XSLT embedded under that name, tagging each
 * Database element with the configured string type.
 */
using DBUtils;
using ConnectionModels;
using MsSqlDialects;
using PostgreSqlDialects;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;

namespace SqlDialects
{
	public abstract class SqlDialect
	{
		public abstract string DialectName();

		public abstract string ParameterPrefix();

		public abstract string ExistsTemplate();

		public abstract string AdminDatabase();

		public abstract string DatabaseExistsQuery();

		public abstract string KillSessionsScript();

		public abstract string DropDatabaseScript();

		public abstract string CreateDatabaseScript();

		public abstract string PostCreateScript();

		public abstract string DefaultCollation();

		/// <summary>
		/// Only the connection-string overloads below call this. They use it to recover the server,
		/// credentials and target database name.
		/// </summary>
		protected abstract ConnectionInfo ParseConnectionString(string connectionString);

		public abstract IDbConnection CreateConnection(string connectionString);

		public abstract IDbConnection CreateConnection(string serverName, string databaseName, string userName, string password, bool integratedSecurity);

		public StringDBType GetStringDbType()
		{
			return this.stringDbType;
		}

		public void SetStringDbType(StringDBType value)
		{
			this.stringDbType = value;
		}

		public bool DatabaseExists(string connectionString)
		{
			ConnectionInfo connectionInfo = this.ParseConnectionString(connectionString);
			return this.DatabaseExists(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserName, connectionInfo.Password, connectionInfo.IntegratedSecurity);
		}

		/// <summary>
		/// Connects to the admin database, because the target may not exist. Returns true when the
		/// count query's scalar, converted with Convert.ToInt32, is above zero.
		/// </summary>
		public bool DatabaseExists(string serverName, string databaseName, string userName, string password, bool integratedSecurity)
		{
			bool result;
			using (IDbConnection dbConnection = this.CreateConnection(serverName, this.AdminDatabase(), userName, password, integratedSecurity))
			{
				dbConnection.Open();
				using (IDbCommand dbCommand = dbConnection.CreateCommand())
				{
					// The templates place {0} inside single quotes, so the name is escaped as a
					// literal: O'Brien becomes O''Brien.
					dbCommand.CommandText = string.Format(this.DatabaseExistsQuery(), EscapeLiteral(databaseName));
					result = (Convert.ToInt32(dbCommand.ExecuteScalar()) > 0);
				}
			}
			return result;
		}

		public void DropDatabase(string connectionString)
		{
			ConnectionInfo connectionInfo = this.ParseConnectionString(connectionString);
			this.DropDatabase(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserName, connectionInfo.Password, connectionInfo.IntegratedSecurity);
		}

		/// <summary>
		/// Sessions are ended before the drop, since a database with open connections cannot be
		/// dropped. Both steps run over the same admin connection, never over a connection to the
		/// target.
		/// </summary>
		public void DropDatabase(string serverName, string databaseName, string userName, string password, bool integratedSecurity)
		{
			using (IDbConnection dbConnection = this.CreateConnection(serverName, this.AdminDatabase(), userName, password, integratedSecurity))
			{
				dbConnection.Open();
				// A dialect that returns null or empty here skips straight to the drop.
				if (!string.IsNullOrEmpty(this.KillSessionsScript()))
				{
					using (IDbCommand dbCommand = dbConnection.CreateCommand())
					{
						dbCommand.CommandText = string.Format(this.KillSessionsScript(), EscapeLiteral(databaseName));
						dbCommand.ExecuteNonQuery();
					}
				}
				using (IDbCommand dbCommand2 = dbConnection.CreateCommand())
				{
					dbCommand2.CommandText = string.Format(this.DropDatabaseScript(), this.EscapeIdentifier(databaseName));
					dbCommand2.ExecuteNonQuery();
				}
			}
		}

		public void CreateDatabase(string connectionString, string collation = null)
		{
			ConnectionInfo connectionInfo = this.ParseConnectionString(connectionString);
			this.CreateDatabase(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserName, connectionInfo.Password, connectionInfo.IntegratedSecurity, collation);
		}

		/// <summary>
		/// A null collation falls back to DefaultCollation. The post-create script runs only after
		/// the admin connection is disposed, and it uses a fresh connection to the newly created
		/// database.
		/// </summary>
		public void CreateDatabase(string serverName, string databaseName, string userName, string password, bool integratedSecurity, string collation = null)
		{
			using (IDbConnection dbConnection = this.CreateConnection(serverName, this.AdminDatabase(), userName, password, integratedSecurity))
			{
				dbConnection.Open();
				using (IDbCommand dbCommand = dbConnection.CreateCommand())
				{
					dbCommand.CommandText = string.Format(this.CreateDatabaseScript(), this.EscapeIdentifier(databaseName), this.EscapeCollation(collation ?? this.DefaultCollation()));
					dbCommand.ExecuteNonQuery();
				}
			}
			if (!string.IsNullOrEmpty(this.PostCreateScript()))
			{
				using (IDbConnection dbConnection2 = this.CreateConnection(serverName, databaseName, userName, password, integratedSecurity))
				{
					dbConnection2.Open();
					using (IDbCommand dbCommand2 = dbConnection2.CreateCommand())
					{
						dbCommand2.CommandText = this.PostCreateScript();
						dbCommand2.ExecuteNonQuery();
					}
				}
			}
		}

		public string TransformXml(XmlDocument document)
		{
			return SqlDialect.TransformXml(document, this.DialectName(), this.GetStringDbType());
		}

		/// <summary>
		/// This modifies the caller's document by adding a StringDBType attribute to every Database
		/// element before the transform runs.
		/// </summary>
		public static string TransformXml(XmlDocument document, string dialectName, StringDBType stringDbType = StringDBType.ANSI)
		{
			foreach (XmlNode obj in document.SelectNodes("//Database"))
			{
				XmlAttribute xmlAttribute = document.CreateAttribute("StringDBType");
				xmlAttribute.Value = stringDbType.ToString();
				obj.Attributes.Append(xmlAttribute);
			}
			XslCompiledTransform xslCompiledTransform = new XslCompiledTransform();
			// Dialect "POSTGRE" loads the resource "DBUtils.VCLib.Model.POSTGRE.xslt". An unknown
			// name yields a null stream, and XmlReader.Create then throws.
			using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("DBUtils.VCLib.Model.{0}.xslt", dialectName)))
			using (XmlReader xmlReader = XmlReader.Create(manifestResourceStream))
			{
				// TrustedXslt allows the stylesheet's document() function and embedded script. The
				// resolver lets it load any files it refers to.
				xslCompiledTransform.Load(xmlReader, XsltSettings.TrustedXslt, new XmlUrlResolver());
			}
			string result;
			// Writing with the invariant culture keeps formatted output the same on every machine.
			using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
			{
				xslCompiledTransform.Transform(document, null, stringWriter);
				result = stringWriter.ToString();
			}
			return result;
		}

		/// <summary>
		/// Names must match exactly, including case. Anything other than "MSSQL2000" or "POSTGRE"
		/// throws. The string type is stored on the new instance for later TransformXml calls.
		/// </summary>
		public static SqlDialect CreateDialect(string sqlDialect, StringDBType stringDBType = StringDBType.ANSI)
		{
			string text = sqlDialect;
			SqlDialect result;
			if (!(text == "MSSQL2000"))
			{
				if (!(text == "POSTGRE"))
				{
					throw new System.Exception(String.Format("Unknown SQL dialect: {0}", sqlDialect));
				}
				PostgreSqlDialect postgreSqlDialect = new PostgreSqlDialect();
				postgreSqlDialect.SetStringDbType(stringDBType);
				result = postgreSqlDialect;
			}
			else
			{
				MsSql2000Dialect msSql2000Dialect = new MsSql2000Dialect();
				msSql2000Dialect.SetStringDbType(stringDBType);
				result = msSql2000Dialect;
			}
			return result;
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal. Null passes
		/// through unchanged.
		/// </summary>
		private static string EscapeLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// SQL Server names sit in brackets, so "a]b" becomes "a]]b". PostgreSQL names sit in
		/// double quotes, so my"db becomes my""db.
		/// </summary>
		private string EscapeIdentifier(string value)
		{
			if (value == null)
			{
				return null;
			}
			return this is MsSql2000Dialect ? value.Replace("]", "]]") : value.Replace("\"", "\"\"");
		}

		/// <summary>
		/// The SQL Server template inserts the collation unquoted, so only letters, digits and
		/// underscores are allowed. "Latin1_General_CI_AS" passes, while a name containing a space
		/// or semicolon throws. PostgreSQL quotes the collation, so literal escaping is enough
		/// there.
		/// </summary>
		private string EscapeCollation(string value)
		{
			if (value == null || !(this is MsSql2000Dialect))
			{
				return EscapeLiteral(value);
			}
			foreach (char c in value)
			{
				if (!char.IsLetterOrDigit(c) && c != '_')
				{
					throw new ArgumentException(String.Format("Invalid collation name: {0}", value), "collation");
				}
			}
			return value;
		}

		/// <summary>
		/// CreateDialect or SetStringDbType sets this per instance, and the instance TransformXml
		/// reads it.
		/// </summary>
		private StringDBType stringDbType;
	}
}
