/*
 * Runs queries, updates and inserts against the platform MySQL database named by
 * GlobalDef.DB_CONN_STR. Reads hand back an open reader that owns its connection, while writes go
 * through Execute, which opens a fresh connection for each command and closes it afterwards.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

using Com.Velvirio.BillingAssistant.Common;

namespace Com.Velvirio.Common
{
    /// <summary>
    /// 平台数据库操作
    /// </summary>
    public class MyDbOperator
    {
        /// <summary>
        /// 按条件查询，返回的读取器关闭时连接随之关闭；查询失败返回null
        /// </summary>
        public static MySqlDataReader ReadFormDB(string table, string columns, string[] fields, object[] values, string[] operators)
        {
            MySqlConnection conn = new MySqlConnection(GlobalDef.DB_CONN_STR);
            MySqlCommand cmd = new MySqlCommand("SELECT " + columns + " FROM " + table, conn);
            for (int i = 0; i < fields.Length; i++)
            {
                // Each condition binds its value as @p plus its index, and fields, values and
                // operators are matched by position, e.g. BName = @p0 AND BTax = @p1.
                cmd.CommandText += (i == 0 ? " WHERE " : " AND ") + fields[i] + " " + operators[i] + " @p" + i;
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }

            try
            {
                conn.Open();
                // CloseConnection ties the connection's life to the reader, so the caller must
                // dispose the reader.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                // A failure to open or run yields null, so callers must check before reading.
                conn.Close();
                return null;
            }
        }

        /// <summary>
        /// 更新记录：UPDATE table SET set WHERE where
        /// </summary>
        public static void WriteToDB(string table, string set, string where)
        {
            Execute(new MySqlCommand("UPDATE " + table + " SET " + set + " WHERE " + where));
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        public static void WriteToDB(string table, string[] fields, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand();
            string[] names = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                names[i] = "@p" + i;
                cmd.Parameters.AddWithValue(names[i], values[i]);
            }
            // Three fields give VALUES (@p0, @p1, @p2) in the same order as the field names.
            cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", fields) + ") VALUES (" + string.Join(", ", names) + ")";
            Execute(cmd);
        }

        private static void Execute(MySqlCommand cmd)
        {
            using (MySqlConnection conn = new MySqlConnection(GlobalDef.DB_CONN_STR))
            {
                conn.Open();
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
