/*
 * Reads the update/client configuration section into static fields and exposes them through static
 * getters. The static constructor asks ConfigurationManager for the section, which calls Create.
 * Create fills the fields from param elements, resolving folders against the entry assembly's
 * folder. It then builds the action pool from four built-in actions plus any configured action
 * elements, and sets the thread culture.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Xml;
using Contracts;
using Resources;

namespace PriteTra.Update.Client
{
	public sealed class Configuration: IConfigurationSectionHandler
	{
		private static string m_RootcopyDir;
		private static string m_InstallationDir;
		private static string m_ConnectionString;
		private static CultureInfo m_CultureInfo = CultureInfo.CurrentCulture;

		/// <summary>
		/// This default applies when buffer_size is absent or empty; 0x20000 is 131072.
		/// </summary>
		private static int m_BufferSize = 0x20000; //128K

		private static string m_ServerUrl;
		private static string m_DataDir;
		
		/// <summary>
		/// Maps action names to patcher instances. Dictionary.Add throws on a duplicate key, so a
		/// configured action cannot reuse a built-in name such as sql.
		/// </summary>
		private static Dictionary<string, IXmlPatcher> ActionPool;
		private static string m_MutexName;

		static Configuration()
		{
			// The returned object is not used, since Create returns null; only the fields that
			// Create sets matter.
			ConfigurationManager.GetSection("update/client");
		}
		
		static private void InitializeActionPool()
		{
			ActionPool.Add("update", new RollbackActions.RollbackAction());
			ActionPool.Add("backup", new BackupActions.BackupAction());
			ActionPool.Add("sql", new DatabaseScripts.SqlScriptAction());
			ActionPool.Add("injection", new Xml.XmlPatcher());
		}
		
		public object Create(Object a, Object b, XmlNode node)
		{
			// get update client configurations
			XmlNodeList xnlst = node.SelectNodes("param");
			// Hashtable.Add throws if two param elements share a name.
			Hashtable config = new Hashtable(xnlst.Count);
			foreach(XmlElement xe in xnlst)
				config.Add(xe.GetAttribute("name"), xe.GetAttribute("value"));

			string baseDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			
			// Path.Combine returns the second part alone when it is rooted, so an absolute
			// installation_dir is used as is.
			m_InstallationDir = Path.Combine(baseDir, (string)config["installation_dir"]);
			// The installation folder must already exist, while the data folder below is created
			// when it is missing.
			if ((m_InstallationDir == null) || (m_InstallationDir == string.Empty) || !Directory.Exists(m_InstallationDir))
				throw new ConfigurationErrorsException(LocalizedStrings.LocalizedText02());
			
			// Unlike the other folders, rootcopy_dir is relative to the installation folder. It
			// stays null when absent, which makes UpdaterForm skip its restart step.
			if (config.Contains("rootcopy_dir"))
				m_RootcopyDir = Path.Combine(m_InstallationDir, (string)config["rootcopy_dir"]);
			
			m_DataDir = Path.Combine(baseDir, (string)config["data_dir"]);
			if ((m_DataDir == null) || (m_DataDir == string.Empty))
				throw new ConfigurationErrorsException(LocalizedStrings.LocalizedText03());
			
			if (!Directory.Exists(m_DataDir))
				Directory.CreateDirectory(m_DataDir);

			// read buffer size from xml
			string bufferSize = (string)config["buffer_size"];
			if ((bufferSize != null) && (bufferSize != string.Empty))
				m_BufferSize = int.Parse(bufferSize);
			
			m_ConnectionString = (string)config["connection_string"];
			m_MutexName = (string)config["mutex_name"];
			m_ServerUrl = (string)config["server_url"];
			
			// configuring action pool
			ActionPool = new Dictionary<string, IXmlPatcher>();
			// The built-ins are added first, so configured action entries can only add new names.
			InitializeActionPool();
			// reading action pool config
			xnlst = node.SelectNodes("action");
			foreach(XmlElement xe in xnlst)
			{
				string type = xe.GetAttribute("type");
				// The name must be resolvable by Type.GetType, normally an assembly-qualified
				// name. The type needs a public parameterless constructor and must implement
				// IXmlPatcher, or the cast throws.
				Type tp = System.Type.GetType(type);
				if (tp == null)
					throw new ConfigurationErrorsException(
						string.Format(
							LocalizedStrings.LocalizedText01(), type));
				IXmlPatcher pa = (IXmlPatcher)Activator.CreateInstance(tp);
				ActionPool.Add(xe.GetAttribute("name"), pa);
			}
			
			// setting default culture
			if (config.Contains("culture"))
			{
				string cultureName = (string)config["culture"];
				if (!string.IsNullOrEmpty(cultureName))
				{
					// CreateSpecificCulture turns a neutral name into a specific culture, for
					// example de into de-DE. The thread settings below affect only the thread that
					// runs Create.
					SetCulture(System.Globalization.CultureInfo.CreateSpecificCulture(cultureName));
					Thread.CurrentThread.CurrentCulture = Culture();
					Thread.CurrentThread.CurrentUICulture = Culture();
				}
			}
				
			return null;
		}
		
        public static IXmlPatcher GetAction(string actionName)
		{
		 	// An unknown name makes the indexer throw KeyNotFoundException.
		 	return ActionPool[actionName];
		}

        public static string UpdaterExecutable() { return m_RootcopyDir; }
		public static string InstallDirectory() { return m_InstallationDir; }
		public static string ConnectionString() { return m_ConnectionString; }
		public static CultureInfo Culture() { return m_CultureInfo; }
		public static void SetCulture(CultureInfo culture) { m_CultureInfo = culture; }
		public static int BufferSize() { return m_BufferSize; }
		public static string ServerUrl() { return m_ServerUrl; }
		public static string DataDirectory() { return m_DataDir; }
		public static string MutexName() { return m_MutexName; }
	}
}
