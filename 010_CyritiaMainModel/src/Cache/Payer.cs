/*
 * Turns a DataRow into a minimal cached payer holding only Id and Name; Load and the DataRow
 * constructor both defer to LoadAsSearchResult.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class Payer : CacheItemModelBase

    {
        public Payer() { }

        public Payer(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (int)dr["PAY_Id"];
            Name = (string)dr["PAY_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
