/*
 * Wraps the geo zone collection stored procedures. Each public method makes one call into the
 * inherited DatabaseAccess helpers, passing the procedure name and then alternating parameter
 * names and values, with OFF_Id always as the first pair. No state is kept between calls, so the
 * methods can be called in any order. Reads come back as DataSets and writes as the helper's bool,
 * while scalar results are converted through Util helpers. The import helpers cover zone matching,
 * saving an imported zone, saving its zip codes, and looking up a country by name or by code.
 */
namespace Cyritia.Main.Server.Economy.PriceLists
{
	using Cyritia.Main.Model;
	using Cyritia.Main.Utility;
	using System.Data;

	public class GeoZoneCollection(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
		#region IChildK2ServerComponent Members

		/// <summary>
		/// Required by IChildK2ServerComponent but holds nothing: an assigned value is dropped and
		/// a read always gives 0.
		/// </summary>
		public int ParentId
		{
			set { }
			get { return 0; }
		}

		#endregion

		public bool SetName(int OFF_Id, int GZC_Id, string GZC_Name)
		{	
			return ExecuteNonQuery("k2_gzc_set_name", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id,
				"GZC_Name", GZC_Name);
		}

		public DataSet GetAllSingle(int OFF_Id, int GZC_Id)
		{
			return ExecuteDataSet("k2_gzc_get_all_single", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id);
		}

		public DataSet GetSingle(int OFF_Id, int GZC_Id)
		{
			return ExecuteDataSet("k2_gzc_get_single", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id);
		}

		public DataSet GetZonesForImportMatching(int OFF_Id, int GZC_Id)
		{
			return ExecuteDataSet("k2_gzc_get_zones_for_import_matching", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id);
		}

		public DataSet GetZoneExportData(int OFF_Id, int GZC_Id)
		{
			return ExecuteDataSet("k2_gzc_get_zone_export_data", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id);
		}

		/// <summary>
		/// The procedure's scalar is passed through Util.CheckForNullInteger, so callers get an int
		/// instead of the raw object ExecuteScalar returns.
		/// </summary>
		public int SaveGeoZoneForImport(int OFF_Id, int GZO_Id, int GZC_Id, string GZO_Name)
		{
			return Util.CheckForNullInteger(ExecuteScalar("k2_gzc_save_geo_zone_for_import", "OFF_Id", OFF_Id, 
				"GZO_Id", GZO_Id, "GZC_Id", GZC_Id, "GZO_Name", GZO_Name));
		}

		public bool SaveImportedGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity)
		{
			return ExecuteNonQuery("k2_gzc_save_imported_geo_zone_zip_code", "OFF_Id", OFF_Id, "GZO_Id", GZO_Id, 
				"GZC_Id", GZC_Id, "COU_Id", COU_Id, "ZipCode", zipCode, "ZipCity", zipCity);
		}

		public int GetCountryByName(int OFF_Id, string COU_Name)
		{
			return Util.CheckForNullInteger(ExecuteScalar("k2_geo_get_country_by_name", "OFF_Id", OFF_Id,
				"COU_Name", COU_Name));	   
		}

		public int GetCountryByCode(int OFF_Id, string COU_Code)
		{
			return Util.CheckForNullInteger(ExecuteScalar("k2_geo_get_country_by_code", "OFF_Id", OFF_Id,
				"COU_Code", COU_Code));
		}

		public int Save(int OFF_Id, int GZC_Id, int SEL_Id, string GZC_Name)
		{
			return Util.CheckForNullInteger(ExecuteScalar("k2_gzc_save", "OFF_Id", OFF_Id, 
				"GZC_Id", GZC_Id, "SEL_Id", SEL_Id, "GZC_Name", GZC_Name));
		}

		/// <summary>
		/// Asks k2_gzc_check_delete for its UseCount result, reads it with Util.CheckForNullBool
		/// and inverts it, so true means the collection may be deleted; a UseCount read as false
		/// gives true.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int GZC_Id)
		{
			return !Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_gzc_check_delete", 
				"UseCount", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id));
		}

		public bool Delete(int OFF_Id, int GZC_Id)
		{
			return ExecuteNonQuery("k2_gzc_delete", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id);
		}

		/// <summary>
		/// Alphabetical reordering is not done for this type: always returns false and makes no
		/// database call.
		/// </summary>
		public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
		{
			return false;
		}

		public bool ChangeOrder(int OFF_Id, int GZC_Id, bool Up)
		{
			return ExecuteNonQuery("k2_gzc_change_order", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id, "Up", Up);
		}

		public bool SetActive(int OFF_Id, int GZC_Id, bool GZC_Active)
		{
			return ExecuteNonQuery("k2_gzc_set_active", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id, "GZC_Active", GZC_Active);
		}

		public bool SetDefault(int OFF_Id, int GZC_Id)
		{
			return ExecuteNonQuery("k2_gzc_set_default", "OFF_Id", OFF_Id, "GZC_Id", GZC_Id);
		}

		public int Copy(int OFF_Id, int GZC_Id, int SEL_Id_To)
		{
			return Util.CheckForNullInteger(ExecuteScalar("k2_gzc_copy", "OFF_Id", OFF_Id, 
				"GZC_Id", GZC_Id, "SEL_Id_To", SEL_Id_To));
		}

		/// <summary>
		/// Reads through k2_gzc_get_all_old and filters by SEL_Id, not by a collection id.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int SEL_Id)
		{
			return ExecuteDataSet("k2_gzc_get_all_old", "OFF_Id", OFF_Id, "SEL_Id", SEL_Id);
		}

		/// <summary>
		/// Unlike the other writes here, the result comes from the procedure's scalar converted by
		/// Util.CheckForNullBool, not from ExecuteNonQuery.
		/// </summary>
		public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
		{
			return Util.CheckForNullBool(ExecuteScalar("k2_gzc_copy_root", "OFF_Id", OFF_Id, 
				"SEL_Id_From", SEL_Id_From, "SEL_Id_To", SEL_Id_To));
		}

		/// <summary>
		/// Moves GZC_Id_Move relative to GZC_Id_Target in one call, while ChangeOrder shifts a
		/// single collection by the Up flag.
		/// </summary>
		public bool ChangeOrderDrag(int OFF_Id, int GZC_Id_Move, int GZC_Id_Target)
		{
			return ExecuteNonQuery("k2_gzc_change_order_drag", "OFF_Id", OFF_Id, "GZC_Id_Move", GZC_Id_Move, 
				"GZC_Id_Target", GZC_Id_Target);
		}
	}
}
