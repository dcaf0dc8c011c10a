/*
 * Holds a minimal summary of one delivery for a selection list: its id, the collection-freight
 * flag, the first from and to address lines and the sender reference date. The constructor loads
 * these once from the order data source. Name gives the display text, or the localized none entry
 * when the delivery id is 0.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System.Data;
using NodaTime;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.ORD_SelectionBox)]
    public class CollectionFreightItem
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IOrder _orderDataSource;
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public bool DEL_CollectionFreight { get; set; }
        public string? ADR_AddrLine1From { get; set; }
        public string? ADR_AddrLine1To { get; set; }
        public LocalDate? DEL_SenderReferenceDate { get; set; }
        
        /// <summary>
        /// Returns the Id field.
        /// </summary>
        /// <returns>The Int32 Id property.</returns>
        public int Id => DEL_Id;

        /// <summary>
        /// Simple name property, lists the id of the delivery and the
        /// from and to addresses.
        /// </summary>
        public string Name
        {
            get
            {
                // Example: DEL_Id 42 with address lines A and B gives "42, A - B", while DEL_Id 0
                // gives the ORD_CBO_None terminology text.
                return DEL_Id == 0
                           ? TerminologyProvider.GetTerminology("ORD_CBO_None")
                           : DEL_Id + ", " + ADR_AddrLine1From + " - " + ADR_AddrLine1To;
            }
        }

        public CollectionFreightItem(IOrder orderDataSource, ICyritiaLogger cyritiaLogger, int OFF_Id, int DEL_Id)
        {
            _orderDataSource = orderDataSource;
            _cyritiaLogger = cyritiaLogger;
            this.OFF_Id = OFF_Id;
            this.DEL_Id = DEL_Id;
            LoadData();
        }

        /// <summary>
        /// Skips loading when either id is 0. Any failure, such as no row returned or a DBNull in
        /// one of the cast columns, is logged and yields false. Properties assigned before the
        /// failure keep their new values.
        /// </summary>
        private bool LoadData()
        {
            try
            {
                if (OFF_Id == 0 || DEL_Id == 0)
                    return false;

                DataSet ds = _orderDataSource.GetDeliveryMinimal(OFF_Id, DEL_Id);

                DataRow row = ds.Tables[0].Rows[0];

                DEL_CollectionFreight = (bool)row["DEL_CollectionFreight"];
                ADR_AddrLine1From = (string)row["ADR_AddrLine1From"];
                ADR_AddrLine1To = (string)row["ADR_AddrLine1To"];
                DEL_SenderReferenceDate = Util.CheckForNullableLocalDate(row["DEL_SenderReferenceDate"]);

                return true;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }
    }
}
