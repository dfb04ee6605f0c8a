/*
 * Wraps one shared SQLite connection to wk2014.db3 in the app's personal folder, and all reads and
 * writes go through it. The connection is opened on first use, which also creates every table the
 * app stores. Each public method takes the same lock around its call, so access from background
 * threads is serialized, and the private Connection property is reached only inside that lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SQLite;
using WK2014.BL;

namespace WK2014.DL
{
    /// <summary>
    /// De lokale SQLite database in de persoonlijke map van de app
    /// </summary>
    public static class Database
    {
        private static readonly object locker = new object();
        private static SQLiteConnection _connection;

        public static string DatabasePath
        {
            // SpecialFolderOption.Create makes the folder when it is missing, so opening the file
            // does not fail on an absent directory.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "wk2014.db3"); }
        }

        private static SQLiteConnection Connection
        {
            get
            {
                // CreateTable keeps existing tables and their rows. _connection is assigned last,
                // so it is not visible until every table exists.
                if (_connection == null)
                {
                    var connection = new SQLiteConnection(DatabasePath);
                    connection.CreateTable<Configuration>();
                    connection.CreateTable<Update>();
                    connection.CreateTable<UpdateDevice>();
                    connection.CreateTable<MenuItem>();
                    connection.CreateTable<Pagina>();
                    connection.CreateTable<Speelstad>();
                    connection.CreateTable<Deelnemer>();
                    connection.CreateTable<Video>();
                    connection.CreateTable<Vertaling>();
                    connection.CreateTable<RSSEntry>();
                    connection.CreateTable<Competition>();
                    connection.CreateTable<Match>();
                    connection.CreateTable<Ranking>();
                    _connection = connection;
                }
                return _connection;
            }
        }

        public static int CountTable<T>() where T : new()
        {
            lock (locker)
                return Connection.Table<T>().Count();
        }

        public static void ClearTable<T>() where T : new()
        {
            lock (locker)
                Connection.DeleteAll<T>();
        }

        public static void SaveItems<T>(IEnumerable<T> items) where T : new()
        {
            lock (locker)
                Connection.InsertAll(items);
        }

        public static void ReplaceItems<T>(IEnumerable<T> items) where T : new()
        {
            lock (locker)
            {
                // Delete and insert share one transaction, so a failed insert rolls back the
                // delete and readers never see the emptied table in between. The false argument
                // keeps InsertAll from opening a transaction of its own inside this one.
                Connection.RunInTransaction(delegate
                {
                    Connection.DeleteAll<T>();
                    Connection.InsertAll(items, false);
                });
            }
        }

        public static List<T> GetItems<T>() where T : new()
        {
            lock (locker)
                return Connection.Table<T>().ToList();
        }

        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            lock (locker)
                return Connection.Query<T>(sql, args);
        }

        public static void Execute(string sql, params object[] args)
        {
            lock (locker)
                Connection.Execute(sql, args);
        }

        public static void Vacuum()
        {
            // Rebuilds the database file to reclaim the space left by deleted rows.
            Execute("VACUUM");
        }
    }
}
