/*
 * Maps a row of accounts-receivable group data onto a model object at two depths.
 * LoadAsSearchResult reads only the columns a search list needs: office, id, name, active and
 * default. Load calls it first, then reads the description, the order and the six account ids.
 * ARG_Active passes straight through to the inherited IsActive, so both names read and write the
 * same value.
 */
using System;
using System.Data;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using NodaTime;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;

namespace Cyritia.Main.Model
{
    public class AccountsReceivableGroup : ModelBase
    {
        public int ARG_Id { get; set; }
        public int ARG_ACC_Id_Receivable { get; set; }
        public int ARG_ACC_Id_Advance { get; set; }
        public int ARG_ACC_Id_Depreciation { get; set; }
        public int ARG_ACC_Id_Payable { get; set; }
        public int ARG_ACC_Id_BankFees { get; set; }
        public int ARG_ACC_Id_ExchangeLoss { get; set; }

        public int ARG_Order { get; set; }
        public string ARG_Name { get; set; }
        public string ARG_Descr { get; set; }

        public bool ARG_Active { get { return IsActive; } set { IsActive = value; } }

        public AccountsReceivableGroup()
        {
            ARG_Name = "";
            ARG_Descr = "";
            ARG_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.ARG_Id = (Int32)dr["ARG_Id"];
            this.ARG_Name = (string)dr["ARG_Name"];
            this.ARG_Active = (bool)dr["ARG_Active"];
            // Convert.ToBoolean, unlike the direct casts above, also accepts a numeric column,
            // where any nonzero value gives true; a DBNull still throws.
            this.IsDefault = Convert.ToBoolean(dr["ARG_Default"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            // Every column from here on is a direct cast, so a DBNull in any of them throws
            // InvalidCastException. The fields already assigned, including those set by
            // LoadAsSearchResult, keep their new values.
            this.ARG_Descr = (string)dr["ARG_Descr"];
            this.ARG_Order = (int)dr["ARG_Order"];
            this.ARG_ACC_Id_Receivable = (int)dr["ARG_ACC_Id_Receivable"];
            this.ARG_ACC_Id_Advance = (int)dr["ARG_ACC_Id_Advance"];
            this.ARG_ACC_Id_Depreciation = (int)dr["ARG_ACC_Id_Depreciation"];
            this.ARG_ACC_Id_Payable = (int)dr["ARG_ACC_Id_Payable"];
            this.ARG_ACC_Id_BankFees = (int)dr["ARG_ACC_Id_BankFees"];
            this.ARG_ACC_Id_ExchangeLoss = (int)dr["ARG_ACC_Id_ExchangeLoss"];
        }
    }
}
