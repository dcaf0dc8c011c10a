/*
 * Maps an economic unit row into a model whose active flag is stored in the inherited IsActive.
 * LoadAsSearchResult reads the list columns, and Load adds the description on top of it, so a row
 * given to Load needs every column the search load needs as well.
 */
using System;
using Cyritia.Main.Utility;
namespace Cyritia.Main.Model
{
    public class EconomicUnit : ModelBase
    {
        public int EUx_Id { get; set; }
        public string EUx_Name { get; set; }
        public string EUx_Code { get; set; }
        public string EUx_Descr { get; set; }
        public bool EUx_Active { get { return IsActive; } set { IsActive = value; } }
        public int SortOrder { get; set; }

        public EconomicUnit()
        {
            EUx_Name = string.Empty;
            EUx_Descr = string.Empty;
            EUx_Code = string.Empty;
            EUx_Active = true;
        }

        public void LoadAsSearchResult(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EUx_Id = (int)dr["EUx_Id"];
            // ToString turns DBNull into an empty string, so these text columns tolerate null,
            // while the bool cast below does not.
            EUx_Name = dr["EUx_Name"].ToString();
            EUx_Code = dr["EUx_Code"].ToString();
            IsDefault = Convert.ToBoolean(dr["EUx_Default"]);
            EUx_Active = (bool)dr["EUx_Active"];
        }
        public void Load(System.Data.DataRow dr)
        {
            LoadAsSearchResult(dr);
            EUx_Descr = dr["EUx_Descr"].ToString();
            EUx_Code = dr["EUx_Code"].ToString();
        }
    }
}
