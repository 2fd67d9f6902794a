/*
 * Reads the CWBB connection string and its provider once, at type initialization, into static
 * fields. Every public method opens a new connection, builds a command whose values bind by
 * position to @p0, @p1 …, runs it and disposes the connection. The read methods let exceptions
 * reach the caller. The write methods print the message to standard error and return false
 * instead, except that in ExecuteNonQueryMulti a failure to open the connection or begin the
 * transaction still throws. CWBB.Common re-exposes the class as a nested Data type and holds two
 * appSettings values.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Common
{
	/// <summary>
	/// 数据库访问：连接 App.config 中名为 CWBB 的连接串，经其 providerName 的 DbProviderFactory 打开。
	/// 参数在 SQL 中写作 @p0、@p1 ……
	/// </summary>
	public class Data
	{
		// 只读一次：Mono 下建立 Web 服务客户端后，System.Web.Services 会替换配置系统，App.config 就读不到了
		private static readonly ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["CWBB"];
		/// <summary>
		/// Needs a CWBB entry with a provider name; a missing entry makes the first use of Data
		/// throw a type initialization error.
		/// </summary>
		private static readonly DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);

		/// <summary>
		/// Protected so the class cannot be created directly but can be derived from, as
		/// CWBB.Common.Data does.
		/// </summary>
		protected Data()
		{
		}

		/// <summary>
		/// The caller owns the returned open connection and must dispose it.
		/// </summary>
		private static DbConnection Open()
		{
			DbConnection conn = factory.CreateConnection();
			conn.ConnectionString = setting.ConnectionString;
			conn.Open();
			return conn;
		}

		private static DbCommand Command(DbConnection conn, string sql, object[] values)
		{
			DbCommand cmd = conn.CreateCommand();
			cmd.CommandText = sql;
			// A null array adds no parameters, which is how ExecuteNonQueryMulti runs plain SQL.
			for (int i = 0; values != null && i < values.Length; i++)
			{
				DbParameter p = cmd.CreateParameter();
				p.ParameterName = "@p" + i;
				// Values ("A", null) become @p0 = "A" and @p1 = DBNull, so a C# null reaches the
				// database as SQL NULL.
				p.Value = values[i] ?? DBNull.Value;
				cmd.Parameters.Add(p);
			}
			return cmd;
		}

		public static DataTable GetDataTable(string sql, params object[] values)
		{
			using (DbConnection conn = Open())
			using (DbDataReader reader = Command(conn, sql, values).ExecuteReader())
			{
				DataTable dt = new DataTable();
				// Load drains the reader while the connection is still open, and the table stays
				// usable after both are disposed.
				dt.Load(reader);
				// 网格中的编辑要能写回
				foreach (DataColumn col in dt.Columns)
					col.ReadOnly = false;
				return dt;
			}
		}

		public static string GetOneResult(string sql, params object[] values)
		{
			using (DbConnection conn = Open())
			{
				object result = Command(conn, sql, values).ExecuteScalar();
				// With no row, ExecuteScalar returns null, which is turned into an empty string.
				return result == null ? "" : result.ToString();
			}
		}

		public static bool ExecuteNonQuery(string sql, params object[] values)
		{
			try
			{
				// A failure in Open is caught here as well, so an unreachable database also gives
				// false.
				using (DbConnection conn = Open())
					Command(conn, sql, values).ExecuteNonQuery();
				return true;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				return false;
			}
		}

		/// <summary>
		/// 在一个事务中执行全部语句：全部成功才提交，否则回滚
		/// </summary>
		public static bool ExecuteNonQueryMulti(ArrayList sqlList)
		{
			using (DbConnection conn = Open())
			using (DbTransaction tran = conn.BeginTransaction())
			{
				try
				{
					// Statements run in list order, and each item is cast to string. An empty list
					// commits at once and returns true.
					foreach (string sql in sqlList)
					{
						DbCommand cmd = Command(conn, sql, null);
						// The command must be enlisted so that Rollback undoes its work together
						// with the earlier statements.
						cmd.Transaction = tran;
						cmd.ExecuteNonQuery();
					}
					tran.Commit();
					return true;
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e.Message);
					tran.Rollback();
					return false;
				}
			}
		}
	}
}

namespace CWBB
{
	/// <summary>
	/// 公共信息：公司名称、当前操作员（App.config 的 appSettings）及数据库访问
	/// </summary>
	public class Common
	{
		/// <summary>
		/// Both values are read once when the class is first used and are null if the key is
		/// absent.
		/// </summary>
		public static string CompanyName = ConfigurationManager.AppSettings["CompanyName"];
		public static string CurrentPersonCode = ConfigurationManager.AppSettings["CurrentPersonCode"];

		/// <summary>
		/// Lets code in namespace CWBB call Common.Data.GetDataTable and the other inherited static
		/// methods.
		/// </summary>
		public class Data : global::Common.Data
		{
		}
	}
}
