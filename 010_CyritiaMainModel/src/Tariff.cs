/*
 * Maps one tariff row from a DataRow onto this object in two stages. LoadAsSearchResult reads the
 * short column set used in search lists, and Load calls it first and then adds the detail columns.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class Tariff : ModelBase
    {
        public int TAR_Id { get; set; }
        public int TAR_TCO_Id { get; set; }
        public int TAR_Order { get; set; }
        public string TAR_Code { get; set; }
        public string TAR_Name { get; set; }
        public string TAR_Descr { get; set; }

        public Tariff()
        {
            this.TAR_Code = String.Empty;
            this.TAR_Name = String.Empty;
            this.TAR_Descr = String.Empty;

            this.IsActive = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            // The direct casts throw on a DBNull or missing column, so a search row must hold
            // non-null OFF_Id, TAR_Id, TAR_Name and TAR_Active.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TAR_Id = (int)dr["TAR_Id"];
            this.TAR_Name = (string)dr["TAR_Name"];
            this.IsActive = (bool)dr["TAR_Active"];
        }

        public void Load(DataRow dr)
        {
            // The search columns are read first, so a detail row must contain them as well as its
            // own columns.
            this.LoadAsSearchResult(dr);
            this.TAR_TCO_Id = (int)dr["TAR_TCO_Id"];
            this.TAR_Order = (int)dr["TAR_Order"];
            this.TAR_Code = (string)dr["TAR_Code"];
            this.TAR_Descr = (string)dr["TAR_Descr"];
        }
    }
}
