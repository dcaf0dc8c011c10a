using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    /// <summary>
    /// Zoneprices with weight for price zonerelations
    /// </summary>
	public class ZoneWeightPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
	{
        /// <summary>
        /// Checks if a price collection is connected to a freightbill, a handling agreement or a price list.
        /// This function will use cached data to achieve maximum performance. Remember to commit with the .CommitQuickSave() function.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PCC_Id">PriceZonePriceCollection.PCC_Id</param>
        /// <returns>True is unconnected</returns>
        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            // The stored procedure's scalar is turned into a bool by CheckForNullBool, so a null
            // result from the query does not reach the caller as null. Per the summary, saves made
            // through SaveQuick stay pending until CommitQuickSave is called for the same office.
            return Cyritia.Main.Utility.Util.CheckForNullBool(
                this.ExecuteScalar(
                    "k2_pcc_check_if_price_collection_is_unconnected",
                    new object[] { 
                        "OFF_Id", OFF_Id, 
                        "PCC_Id", PCC_Id}));
        }

        /// <summary>
        /// Quick Save comit
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns></returns>
        public bool CommitQuickSave(int OFF_Id)
        {
            // Commits the quick-save work for the whole office in one call. It takes no PCC_Id, so
            // the stored procedure alone decides which pending rows are written. Call it after a
            // batch of SaveQuick calls rather than after each one.
            return this.ExecuteNonQuery(
                "k2_pzw_commit_quick_save",
                new object[] { 
                        "OFF_Id", OFF_Id});
        }

        /// <summary>
        /// Quick save calculation
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PZW_Id">PriceZonePriceWeight.PZW_Id</param>
        /// <param name="PCC_Id">PriceZonePriceCollection.PCC_Id</param>
        /// <param name="PVT_Id">PriceVehicleType.PVT_Id</param>
        /// <param name="PZO_Id_From">PriceZone.PZO_Id_From</param>
        /// <param name="PZO_Id_To">PriceZone.PZO_Id_To</param>
        /// <param name="PZW_Weight">PriceZonePriceWeight.PZW_Weight</param>
        /// <param name="PZW_Scale">PriceZonePriceWeight.PZW_Scale</param>
        /// <param name="PZW_Price">PriceZonePriceWeight.PZW_Price</param>
        /// <returns></returns>
        public int SaveQuick(int OFF_Id, int PZW_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To, decimal PZW_Weight, bool PZW_Scale, decimal? PZW_Price)
        {
            // PZW_Price is nullable and is passed to the procedure as it is. The return value is
            // the scalar from the procedure, made into an int by CheckForNullInteger, so a null
            // result does not reach the caller as null.
            return Cyritia.Main.Utility.Util.CheckForNullInteger(
                this.ExecuteScalar(
                    "k2_pzw_save_quick",
                    new object[] { 
                        "OFF_Id", OFF_Id, 
                        "PZW_Id", PZW_Id,
                        "PCC_Id", PCC_Id, 
                        "PVT_Id", PVT_Id,
                        "PZO_Id_From", PZO_Id_From,
                        "PZO_Id_To", PZO_Id_To,
                        "PZW_Weight", PZW_Weight,
                        "PZW_Scale", PZW_Scale,
                        "PZW_Price", PZW_Price}));
        }

        /// <summary>
        /// Returns all vehicle types. Stock items first.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PCC_Id">PriceZonePriceCollection.PCC_Id</param>
        /// <returns>DataSet with recordset [0] with columns "Id", "StockItem", "Order", "Name"</returns>
        public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id)
        {
            // PCC_Id is passed along with the office, so the list of vehicle types may depend on
            // the price collection. The column order given in the summary is set by the stored
            // procedure, not by this method.
            return this.ExecuteDataSet(
                "k2_pzw_get_all_price_vehicle_types",
                new object[] { 
                    "OFF_Id", OFF_Id, 
                    "PCC_Id", PCC_Id });
        }

        /// <summary>
        /// Returns all price zones
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PCC_Id">PriceZonePriceCollection.PCC_Id</param>
        /// <returns>DataSet with recordset [0] with columns "Id" and "Name"</returns>
		public DataSet GetAllPriceZones(int OFF_Id, int PCC_Id)
		{
			return this.ExecuteDataSet(
				"k2_pzw_get_all_price_zones",
				new object[] { 
					"OFF_Id", OFF_Id, 
					"PCC_Id", PCC_Id});
		}

        /// <summary>
        /// Returns all price zone weights
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PCC_Id">PriceZonePriceCollection.PCC_Id</param>
        /// <param name="PVT_Id">PriceVehicleType.PVT_Id</param>
        /// <param name="PZO_Id_From">PriceZone.PZO_Id_From</param>
        /// <param name="PZW_Scale">PriceZonePriceWeight.PZW_Scale</param>
        /// <returns>DataSet with recordset [0] with columns "PZW_Id", "PZO_Id", "PZO_Name" and "PZW_Weight"</returns>
		public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, bool PZW_Scale)
		{
			// PZW_Scale is sent as a filter, so rows with and without the scale flag are read in
			// separate calls for the same zone and vehicle type.
			return this.ExecuteDataSet(
				"k2_pzw_get_all_price_rows",
				new object[] { 
					"OFF_Id", OFF_Id, 
					"PCC_Id", PCC_Id, 
                    "PVT_Id", PVT_Id,
					"PZO_Id_From", PZO_Id_From,
					"PZW_Scale", PZW_Scale});
		}

        /// <summary>
        /// Deletes a PriceZonePriceWeight ("Delete history")
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="PZW_Id">PriceZonePriceWeight.PZW_Id</param>
        /// <returns>True if successful</returns>
		public bool Delete(int OFF_Id, int PZW_Id)
		{
			// Removes a single PZW_Id. Its bool result comes straight from ExecuteNonQuery, which
			// decides what counts as success.
			return this.ExecuteNonQuery(
				"k2_pzw_delete",
				new object[] { 
					"OFF_Id", OFF_Id, 
					"PZW_Id", PZW_Id});
		}
    
    }
}
