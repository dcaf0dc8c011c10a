/*
 * Represents one proof-of-delivery record with its keys, creation and event timestamps, package
 * count, name, description, comment, signature text and coordinates. Load fills it from a DataRow
 * and ends with SetOriginalValues, and Id forwards to POD_Id.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class ProofOfDelivery : OrderModelBase
    {
        public override int Id
        {
            get { return POD_Id; }
            set { POD_Id = value; }
        }

        public int POD_Id { get; set; }
        public int POD_POD_Id_Combination { get; set; }
        public int POD_POT_Id { get; set; }
        public int POD_POT_Id_Sub { get; set; }
        public int POD_DEL_Id { get; set; }
        public int POD_SHI_Id { get; set; }
        public int POD_SCO_OFF_Id { get; set; }
        public int POD_SCO_Id { get; set; }
        public int POD_EMP_OFF_Id { get; set; }
        public int POD_EMP_Id { get; set; }
        public int POD_POO_Id { get; set; }
        /// <summary>
        /// Both timestamps are non-nullable and Load casts them directly, so each row must carry
        /// both, or InvalidCastException is thrown.
        /// </summary>
        public DateTime POD_CreateDate { get; set; }
        public DateTime POD_DateTime { get; set; }
        /// <summary>
        /// This is the only nullable number in the class, so unlike the int keys it can hold null.
        /// </summary>
        public int? POD_PackageCount { get; set; }
        public string POD_Name { get; set; } = string.Empty;
        public string POD_Descr { get; set; } = string.Empty;
        public string POD_Comment { get; set; } = string.Empty;
        public string POD_Signature { get; set; } = string.Empty;
        /// <summary>
        /// Latitude and longitude are non-nullable decimals filled through CheckForNullDecimal, so
        /// a null position in the row can't show up here as null.
        /// </summary>
        public decimal POD_Latitude { get; set; }
        public decimal POD_Longitude { get; set; }

        /// <summary>
        /// Besides OFF_Id and POD_Id, only POD_POT_Id and POD_DEL_Id among the keys are cast
        /// directly and required. The four string columns are cast too and must be non-null.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            POD_Id = (int)dr["POD_Id"];
            POD_POD_Id_Combination = Util.CheckForNullInteger(dr["POD_POD_Id_Combination"]);
            POD_POT_Id = (int)dr["POD_POT_Id"];
            POD_POT_Id_Sub = Util.CheckForNullInteger(dr["POD_POT_Id_Sub"]);
            POD_DEL_Id = (int)dr["POD_DEL_Id"];
            POD_SHI_Id = Util.CheckForNullInteger(dr["POD_SHI_Id"]);
            POD_SCO_OFF_Id = Util.CheckForNullInteger(dr["POD_SCO_OFF_Id"]);
            POD_SCO_Id = Util.CheckForNullInteger(dr["POD_SCO_Id"]);
            POD_EMP_OFF_Id = Util.CheckForNullInteger(dr["POD_EMP_OFF_Id"]);
            POD_EMP_Id = Util.CheckForNullInteger(dr["POD_EMP_Id"]);
            POD_POO_Id = Util.CheckForNullInteger(dr["POD_POO_Id"]);
            POD_CreateDate = (DateTime)dr["POD_CreateDate"];
            POD_DateTime = (DateTime)dr["POD_DateTime"];
            POD_PackageCount = Util.CheckForNullableInteger(dr["POD_PackageCount"]);
            POD_Name = (string)dr["POD_Name"];
            POD_Descr = (string)dr["POD_Descr"];
            POD_Comment = (string)dr["POD_Comment"];
            POD_Signature = (string)dr["POD_Signature"];
            POD_Latitude = Util.CheckForNullDecimal(dr["POD_Latitude"]);
            POD_Longitude = Util.CheckForNullDecimal(dr["POD_Longitude"]);

            // Called after the last column is read, so it sees the fully loaded record.
            this.SetOriginalValues<ProofOfDelivery>();
        }
    }
}
