/*
 * Fills a minimal cached payment importer, just Id and Name from the PIM columns; the DataRow
 * constructor and Load both route through LoadAsSearchResult.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PaymentImporter : CacheItemModelBase

    {
        public PaymentImporter() { }

        public PaymentImporter(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (int)dr["PIM_Id"];
            Name = (string)dr["PIM_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
