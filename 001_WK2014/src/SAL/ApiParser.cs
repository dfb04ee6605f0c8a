using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WK2014.BL;
using WK2014.BL.Contracts;
using WK2014.DL;
using WK2014.RestClient;

namespace WK2014.SAL
{
    /// <summary>
    /// Haalt de tabellen van de CMS API op. De Update tabel bevat per tabel de wijzigingsdatum op de server,
    /// UpdateDevice de datum die dit toestel het laatst heeft opgehaald.
    /// </summary>
    public class ApiParser
    {
        private static readonly ApiParser _instance = new ApiParser();

        public static ApiParser Default
        {
            get { return _instance; }
        }

        private readonly string _baseUrl = "http://api.supporters.example/api";
        private readonly RestClient.RestClient _restClient = new RestClient.RestClient("application/json", "application/json", "", DataFormat.Json, DataFormat.Json);

        public bool UpdateTable<T>() where T : BusinessEntityBase, new()
        {
            return UpdateTable<T>(DateTime.MinValue);
        }

        /// <summary>
        /// Werkt tabel T bij met de records die sinds lastupdate gewijzigd zijn; geeft aan of de tabel gewijzigd is
        /// </summary>
        public bool UpdateTable<T>(DateTime lastupdate) where T : BusinessEntityBase, new()
        {
            string table = typeof(T).Name;
            Update serverUpdate = null;
            if (typeof(T) != typeof(Update))
            {
                serverUpdate = Database.Query<Update>("SELECT * FROM \"Update\" WHERE \"Table\" = ?", table).FirstOrDefault();
                var deviceUpdate = Database.Query<UpdateDevice>("SELECT * FROM UpdateDevice WHERE \"Table\" = ?", table).FirstOrDefault();
                if (serverUpdate != null && deviceUpdate != null && serverUpdate.EditDate <= deviceUpdate.EditDate)
                    return false;
            }

            var resource = table + "?since=" + lastupdate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            List<T> items = _restClient.Execute<List<T>>(_baseUrl, HttpMethod.Get, resource, null, null, null).Data ?? new List<T>();

            if (typeof(T) == typeof(Update) && UpdateKey(items.Cast<Update>()) == UpdateKey(Database.GetItems<Update>()))
                return false;

            Database.ReplaceItems(items);
            if (serverUpdate != null)
            {
                Database.Execute("DELETE FROM UpdateDevice WHERE \"Table\" = ?", table);
                Database.SaveItems(new[] { new UpdateDevice { Table = table, EditDate = serverUpdate.EditDate } });
            }
            return true;
        }

        private static string UpdateKey(IEnumerable<Update> updates)
        {
            return String.Join("|", updates.OrderBy(u => u.Table).Select(u => u.Table + "=" + u.EditDate.Ticks));
        }
    }
}
