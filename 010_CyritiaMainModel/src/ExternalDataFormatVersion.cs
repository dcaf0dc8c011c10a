/*
 * Holds one stored version of an external data format, copied by Load from a database row with
 * direct casts, so every column, EDV_Data and EDV_Created included, must be non-null or the cast
 * throws.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ExternalDataFormatVersion : ModelBase 
    {
        public int EDV_Id { get; set; }
        public int EDV_EDF_Id { get; set; }
        public int EDV_USR_Id {get; set;}
        public string EDV_Data {get; set;}
        public System.DateTime EDV_Created {get; set;}

        public void Load(DataRow dr)
        {
            base.OFF_Id = (int) dr["OFF_Id"];
            EDV_Id = (int) dr["EDV_Id"];
            EDV_EDF_Id = (int) dr["EDV_EDF_Id"];
            EDV_USR_Id = (int) dr["EDV_USR_Id"];
            EDV_Data = (string) dr["EDV_Data"];
            EDV_Created = (System.DateTime) dr["EDV_Created"];
        }
    }
}
