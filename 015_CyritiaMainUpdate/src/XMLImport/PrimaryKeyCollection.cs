/*
 * Maps a table prefix, an optional office id and an XML id to the database id the import assigned,
 * all as strings. GetKey writes a missing office as 0, so null and office 0 share an entry: prefix
 * "ABC", office 7, id "12" gives "ABC-7-12". The indexer returns null on a miss instead of
 * throwing, which lets Import fall back from an office lookup to an office-less one.
 */
using System.Collections.Generic;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.XMLImport
{
    public class PrimaryKeyCollection
    {
        private readonly Dictionary<string, string> _data = new();

        public bool Contains(string columnKey, int? OFF_Id, string id)
        {
            return this._data.ContainsKey(this.GetKey(columnKey, OFF_Id, id));
        }

        private string GetKey(string columnKey, int? OFF_Id, string id)
        {
            if (!OFF_Id.HasValue)
            {
                return columnKey + "-0-" + id;
            }
            return columnKey + "-" + OFF_Id.Value.ToString() + "-" + id;
        }

        public string this[string columnKey, int? OFF_Id, string id]
        {
            get
            {
                var key = GetKey(columnKey, OFF_Id, id);
                if (this._data.ContainsKey(key))
                {
                    return this._data[key];
                }
                return null;
            }
            set
            {
                var key = GetKey(columnKey, OFF_Id, id);
                this._data[key] = value;
            }
        }

        public void Clear()
        {
            this._data.Clear();
        }
    }

}
