// Stand-in for the SimpleSQL plug-in; the SQLite work is handed on to the NuGet package
// sqlite-net-pcl. Each manager keeps a working copy, Application.persistentDataPath/<name>.db,
// made from the template Resources/<databaseFile>.sql when it is missing, or at every start where
// overwriteIfExists.
using System;
using System.Collections.Generic;
using System.IO;
using SQLite;
using UnityEngine;

namespace SimpleSQL
{
	[AttributeUsage(AttributeTargets.Property)]
	public class PrimaryKeyAttribute : Attribute
	{
	}

	public class SimpleSQLManager : MonoBehaviour
	{
		/// <summary>The template under Resources, such as "Database/Static".</summary>
		public string databaseFile;
		public bool overwriteIfExists;
		SQLiteConnection connection;

		SQLiteConnection Connection {
			get {
				if (connection == null) {
					var path = Path.Combine(Application.persistentDataPath, Path.GetFileName(databaseFile) + ".db");
					Directory.CreateDirectory(Application.persistentDataPath);
					if (overwriteIfExists) {
						File.Delete(path);
					}
					bool make = !File.Exists(path);
					connection = new SQLiteConnection(path);
					if (make) {
						var template = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", databaseFile + ".sql"));
						SQLitePCL.raw.sqlite3_exec(connection.Handle, template);
					}
				}
				return connection;
			}
		}

		public List<T> Query<T>(string sql, params object[] args) where T : new()
		{
			return Connection.Query<T>(sql, args);
		}

		public int Execute(string sql, params object[] args)
		{
			return Connection.Execute(sql, args);
		}
	}
}
