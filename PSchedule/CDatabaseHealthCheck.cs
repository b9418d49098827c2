/*
 * Builds SQL Server Compact connection strings from a database path and password, checks whether a
 * database file exists, and creates a new database file whose tables come from SQL scripts
 * embedded in the assembly. CreateDatabase has an engine make the empty file, then
 * CreateInitialDatabaseTables opens a separate connection to run the scripts against it.
 */
using System.Data.SqlServerCe;
using System.Collections;
using System.IO;
using System.Reflection;

namespace PSchedule
{
	internal class CDatabaseHealthCheck
	{
		/// <summary>
		/// An empty password gives a plain data source, e.g. "a.sdf" and "" give "data
		/// source=a.sdf". A non-empty one such as "pw" appends ";password=pw;encrypt
		/// database=TRUE", so every password-protected database is also encrypted. The password
		/// must not be null, since its Length is read.
		/// </summary>
		public string ConnectionStringFromDatabaseNameAndPassword(string strDatabase, string strPassword)
		{
			string strConnection = "data source=" + strDatabase;
			if(strPassword.Length != 0)
			{
				strConnection = strConnection + ";password=" + strPassword + ";encrypt database=TRUE";
			}
			return strConnection;
		}
		public bool DatabaseConnectionExists(string strConnection)
		{
			SqlCeConnection sqlConn = new SqlCeConnection(strConnection);
			// Only the file named by the connection is checked; the connection itself is never
			// opened.
			if(System.IO.File.Exists(sqlConn.Database) == false)
			{
				sqlConn.Dispose();
				return false;
			}
			sqlConn.Dispose();
			return true;
		}
		public bool DatabaseFileExists(string strDatabase)
		{
			if(System.IO.File.Exists(strDatabase) == false)
			{
				return false;
			}
			return true;
		}

		public SqlCeEngine CreateEngine(string strDatabase, string strPassword)
		{
			string strConnection = ConnectionStringFromDatabaseNameAndPassword(strDatabase, strPassword);
			SqlCeEngine engine = new SqlCeEngine(strConnection);
			return engine;
		}
		public SqlCeConnection CreateConnection(string strDatabase, string strPassword)
		{
			string strConnection = ConnectionStringFromDatabaseNameAndPassword(strDatabase, strPassword);
			SqlCeConnection Connection = new SqlCeConnection(strConnection);
			return Connection;
		}
		public bool CreateDatabase(string strDatabase, string strPassword)
		{
			SqlCeEngine engine = CreateEngine(strDatabase, strPassword);
			engine.CreateDatabase();
			// The tables are created only after the engine has made the file, because the scripts
			// need an existing database to connect to.
			CreateInitialDatabaseTables(strDatabase, strPassword);
			engine.Dispose();
			return true;
		}
		public void CreateInitialDatabaseTables(string strDatabase, string strPassword)
		{
			SqlCeConnection Connection = CreateConnection(strDatabase, strPassword);
			ArrayList arl = new ArrayList();
			Assembly exeAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			string strResourceName;
			Stream fileStream;

			// A resource that is missing from the assembly is skipped without error, leaving fewer
			// scripts to run.
			strResourceName = "PSchedule.Create T_SFC_SCHEDULE.sql";
			fileStream = exeAssembly.GetManifestResourceStream(strResourceName);
			if(fileStream != null)
			{
				StreamReader aReader = new StreamReader(fileStream);
				arl.Add(aReader.ReadToEnd());
			}

			strResourceName = "PSchedule.Create T_SFC_SCHEDULE_FILE.sql";
			fileStream = exeAssembly.GetManifestResourceStream(strResourceName);
			if(fileStream != null)
			{
				StreamReader aReader = new StreamReader(fileStream);
				arl.Add(aReader.ReadToEnd());
			}


			// Each collected script's whole text becomes one command, run in the order the scripts
			// were added. The connection is opened only when there is something to run.
			if(arl.Count > 0)
			{
				System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand();
				cmd.Connection = Connection;
				Connection.Open();
				for(int i = 0; i < arl.Count; i++)
				{
					cmd.CommandText = arl[i].ToString();
					cmd.ExecuteNonQuery();
				}
				cmd.Dispose();
			}
			Connection.Dispose();
		}
	}
}
