/*
 * Links a child address to a consignment address and also carries three values that come from a
 * search query. Load calls LoadAsSearchResult first and then reads both the link columns and the
 * search-result columns from the same row, so that row must supply both sets.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class ConsignmentAddress : OrderModelBase
    {
        public override int Id { get { return CAR_Id; } set { CAR_Id = value; } }

        #region basic entity properties
        public int CAR_Id { get; set; }
        public int CAR_ADR_Id_Child { get; set; }
        public int CAR_ADR_Id_Consignment { get; set; }
        public int CAR_SHI_Id { get; set; }
        public bool CAR_ManuallyAssigned { get; set; }
        #endregion basic entity properties

        #region properties with values coming from search result
        public bool IsShipmentSenderAddress { get; set; }
        public int ShipmentOrder { get; set; }
        public int DEL_Id_Child { get; set; }
        #endregion properties with values coming from search result

        #region reference entities
        /// <summary>
        /// Load never sets Address, so it stays null until other code assigns it.
        /// </summary>
        public Address Address { get; set; }
        #endregion reference entities

        #region constructors
        public ConsignmentAddress()
        {
        }
        #endregion constructors


        #region load from DB functions
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            this.OFF_Id = (int)dr["OFF_Id"];
            this.CAR_Id = (int)dr["CAR_Id"];
            this.CAR_ADR_Id_Child = (int)dr["CAR_ADR_Id_Child"];
            this.CAR_ADR_Id_Consignment = (int)dr["CAR_ADR_Id_Consignment"];
            this.CAR_SHI_Id = (int)dr["CAR_SHI_Id"];
            this.CAR_ManuallyAssigned = (bool)dr["CAR_ManuallyAssigned"];

            //properties from search result
            IsShipmentSenderAddress = Util.CheckForNullBool(dr["IsShipmentSenderAddress"]);   // #1297
            // ShipmentOrder and DEL_Id_Child are cast directly, unlike IsShipmentSenderAddress, so
            // a DBNull in either throws InvalidCastException.
            ShipmentOrder = (int)dr["ShipmentOrder"];
            DEL_Id_Child = (int)dr["DEL_Id_Child"];
        }

        #endregion load from DB functions

    }
}
