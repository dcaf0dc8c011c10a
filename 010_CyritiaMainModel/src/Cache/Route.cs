/*
 * Loads one route row. It holds type, region and PST references and three stages (pickup, line
 * haul, delivery), each described by STS, office, employee, vehicle and SCO ids. It also carries a
 * capacity, four behaviour flags, sharing points, a NodaTime LocalDate and text fields. The
 * DataRow constructor and Load both call LoadAsSearchResult, which fills every property in one
 * pass.
 */
using System.Data;
using NodaTime;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class Route : CacheItemModelBase
    {
        public int ROU_ROT_Id { get; set; }
        public int ROU_REG_Id { get; set; }
        public int ROU_PST_Id { get; set; }
        /// <summary>
        /// The fifteen stage ids repeat one pattern of five per stage, so adding a stage field
        /// takes both a property here and a column read in LoadAsSearchResult.
        /// </summary>
        public int ROU_STS_Id_Pickup { get; set; }
        public int ROU_OFF_Id_Pickup { get; set; }
        public int ROU_EMP_Id_Pickup { get; set; }
        public int ROU_VHC_Id_Pickup { get; set; }
        public int ROU_SCO_Id_Pickup { get; set; }
        public int ROU_STS_Id_LineHaul { get; set; }
        public int ROU_OFF_Id_LineHaul { get; set; }
        public int ROU_EMP_Id_LineHaul { get; set; }
        public int ROU_VHC_Id_LineHaul { get; set; }
        public int ROU_SCO_Id_LineHaul { get; set; }
        public int ROU_STS_Id_Delivery { get; set; }
        public int ROU_OFF_Id_Delivery { get; set; }
        public int ROU_EMP_Id_Delivery { get; set; }
        public int ROU_VHC_Id_Delivery { get; set; }
        public int ROU_SCO_Id_Delivery { get; set; }
        public int ROU_MaxCapacity { get; set; }
        public bool ROU_ScheduledTemplate { get; set; }
        public bool ROU_BlockScanIfNotAlreadyAssigned { get; set; }
        public bool ROU_SpecificDeliveryOptionsOnly { get; set; }
        public bool ROU_MovePlusDaysToNextValidDay { get; set; }
        public int ROU_SharingPoints { get; set; }
        /// <summary>
        /// A NodaTime LocalDate with no time or zone part, filled through
        /// Util.CheckForNullLocalDate rather than cast from the row's value.
        /// </summary>
        public LocalDate ROU_Date { get; set; }
        public string ROU_SortingCode { get; set; }
        public string ROU_Descr { get; set; }


        public Route()
        {

        }

        public Route(DataRow dr)
        {
            this.Load(dr);
        }
        /// <summary>
        /// Direct casts, which throw on DBNull, cover OFF_Id, ROU_Id, ROU_ROT_Id,
        /// ROU_SharingPoints, the four flags, ROU_Name, ROU_SortingCode, ROU_Descr and ROU_Active.
        /// Every other id, plus ROU_MaxCapacity and ROU_Date, goes through Util helpers.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["ROU_Id"];
            this.ROU_ROT_Id = (int)dr["ROU_ROT_Id"];
            this.ROU_REG_Id = Util.CheckForNullInteger(dr["ROU_REG_Id"]);
            this.ROU_PST_Id = Util.CheckForNullInteger(dr["ROU_PST_Id"]);
            this.ROU_STS_Id_Pickup = Util.CheckForNullInteger(dr["ROU_STS_Id_Pickup"]);
            this.ROU_OFF_Id_Pickup = Util.CheckForNullInteger(dr["ROU_OFF_Id_Pickup"]);
            this.ROU_EMP_Id_Pickup = Util.CheckForNullInteger(dr["ROU_EMP_Id_Pickup"]);
            this.ROU_VHC_Id_Pickup = Util.CheckForNullInteger(dr["ROU_VHC_Id_Pickup"]);
            this.ROU_SCO_Id_Pickup = Util.CheckForNullInteger(dr["ROU_SCO_Id_Pickup"]);
            this.ROU_STS_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_STS_Id_LineHaul"]);
            this.ROU_OFF_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_OFF_Id_LineHaul"]);
            this.ROU_EMP_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_EMP_Id_LineHaul"]);
            this.ROU_VHC_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_VHC_Id_LineHaul"]);
            this.ROU_SCO_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_SCO_Id_LineHaul"]);
            this.ROU_STS_Id_Delivery = Util.CheckForNullInteger(dr["ROU_STS_Id_Delivery"]);
            this.ROU_OFF_Id_Delivery = Util.CheckForNullInteger(dr["ROU_OFF_Id_Delivery"]);
            this.ROU_EMP_Id_Delivery = Util.CheckForNullInteger(dr["ROU_EMP_Id_Delivery"]);
            this.ROU_VHC_Id_Delivery = Util.CheckForNullInteger(dr["ROU_VHC_Id_Delivery"]);
            this.ROU_SCO_Id_Delivery = Util.CheckForNullInteger(dr["ROU_SCO_Id_Delivery"]);
            // Capacity is read like the ids, through CheckForNullInteger, while ROU_SharingPoints
            // a few lines down is a direct unbox.
            this.ROU_MaxCapacity = Util.CheckForNullInteger(dr["ROU_MaxCapacity"]);
            this.ROU_ScheduledTemplate = (bool)dr["ROU_ScheduledTemplate"];
            this.ROU_BlockScanIfNotAlreadyAssigned = (bool)dr["ROU_BlockScanIfNotAlreadyAssigned"];
            this.ROU_SpecificDeliveryOptionsOnly = (bool)dr["ROU_SpecificDeliveryOptionsOnly"];
            this.ROU_MovePlusDaysToNextValidDay = (bool)dr["ROU_MovePlusDaysToNextValidDay"];
            this.ROU_SharingPoints = (int)dr["ROU_SharingPoints"];
            this.ROU_Date = Util.CheckForNullLocalDate(dr["ROU_Date"]);
            // The route's name lands in the inherited Name property; ROU_Name has no property of
            // its own.
            this.Name = (string)dr["ROU_Name"];
            this.ROU_SortingCode = (string)dr["ROU_SortingCode"];
            this.ROU_Descr = (string)dr["ROU_Descr"];
            this.IsActive = (bool)dr["ROU_Active"];
        }

        /// <summary>
        /// Delegates, so the result is identical to calling LoadAsSearchResult.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
