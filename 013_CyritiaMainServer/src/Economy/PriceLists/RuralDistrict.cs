/*
 * Wraps the stored procedures for rural districts and for their links to geo zones and zip codes.
 * Each database-backed method builds an array that alternates parameter names and values, with
 * OFF_Id first, and passes it to an inherited DatabaseAccess helper. ExecuteNonQuery handles
 * changes and returns a success flag. ExecuteScalar handles calls that return an integer,
 * converted by Util.CheckForNullInteger. ExecuteDataSet handles reads. The class keeps no state of
 * its own between calls.
 */
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	/// <summary>
	/// The primary constructor arguments go straight to DatabaseAccess, which supplies the Execute
	/// helpers; the class also implements IChildK2ServerComponent.
	/// </summary>
	public class RuralDistrict(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent {
		#region IChildK2ServerComponent Members

		public bool ChangeOrderAlpha(int OFF_Id, int ItemId) {
			return false;
		}

		#endregion

		/// <summary>
		/// Moves one district a single step in the stored order. The up flag picks the direction
		/// and is sent as a bool parameter.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int RDI_Id, bool up) {
			return ExecuteNonQuery("k2_rdi_change_order",
				new object[] {"OFF_Id", OFF_Id
							 ,"RDI_Id", RDI_Id
							 ,"up", up});
		}

		/// <summary>
		/// Names both the moved district and the target district, so one procedure call does the
		/// repositioning instead of a series of single-step ChangeOrder calls.
		/// </summary>
		public bool ChangeOrderDrag(int OFF_Id, int moveRDI_Id, int targetRDI_Id) {
			return ExecuteNonQuery("k2_rdi_change_order_drag",
				new object[] {"OFF_Id", OFF_Id
							 ,"moveRDI_Id", moveRDI_Id
							 ,"targetRDI_Id", targetRDI_Id});
		}

		/// <summary>
		/// Returns true only when the scalar, converted by Util.CheckForNullInteger, equals 0. Any
		/// other value, such as 3, gives false. Delete below does not run this test itself, so
		/// callers check first.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int RDI_Id) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_rdi_check_delete",
				new object[] {  "OFF_Id", OFF_Id
							  , "RDI_Id", RDI_Id})) == 0;
		}

		public bool Delete(int OFF_Id, int RDI_Id) {
			return ExecuteNonQuery("k2_rdi_delete",
				new object[] {"OFF_Id", OFF_Id
							 ,"RDI_Id", RDI_Id});
		}

		/// <summary>
		/// Lists districts for a SEL_Id scope, while GetAllSingle below takes a district id
		/// instead.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int SEL_Id) {
			return ExecuteDataSet("k2_rdi_get_all_old", new object[] { "OFF_Id", OFF_Id, "SEL_Id", SEL_Id });
		}

		public DataSet GetAllSingle(int OFF_Id, int RDI_Id) {
			return ExecuteDataSet("k2_rdi_get_all_single", new object[] { "OFF_Id", OFF_Id, "RDI_Id", RDI_Id });
		}

		public int ParentId {
			get { return 0; }
			set { }
		}

		public bool SetActive(int OFF_Id, int RDI_Id, bool RDI_Active) {
			return ExecuteNonQuery("k2_rdi_set_active",
				new object[] {  "OFF_Id", OFF_Id
							  , "RDI_Id", RDI_Id
							  , "RDI_Active", RDI_Active});
		}

		public bool SetDefault(int OFF_Id, int RDI_Id) {
			return ExecuteNonQuery("k2_rdi_set_default",
				new object[] {  "OFF_Id", OFF_Id
							  , "RDI_Id", RDI_Id});
		}

		public bool SetName(int OFF_Id, int RDI_Id, string RDI_Name) {
			return ExecuteNonQuery("k2_rdi_set_name",
				new object[] {  "OFF_Id", OFF_Id
							  , "RDI_Id", RDI_Id
							  , "RDI_Name", RDI_Name});
		}

		/// <summary>
		/// Copies district RDI_Id into the SEL_Id_To scope and returns the procedure's scalar as an
		/// int.
		/// </summary>
		public int Copy(int OFF_Id, int RDI_Id, int SEL_Id_To) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_rdi_copy"
				,new object[] {  "OFF_Id", OFF_Id
								,"RDI_Id", RDI_Id
								,"SEL_Id_To", SEL_Id_To}));
		}

		/// <summary>
		/// Sends the district id together with its scope, name and description in a single call,
		/// and returns the procedure's scalar converted to int.
		/// </summary>
		public int Save(int OFF_Id, int RDI_Id, int SEL_Id, string RDI_Name, string RDI_Descr) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_rdi_save",
				new object[] {  "OFF_Id", OFF_Id
							  , "RDI_Id", RDI_Id
							  , "SEL_Id", SEL_Id
							  , "RDI_Name", RDI_Name
							  , "RDI_Descr", RDI_Descr}));
		}

		public DataSet GetSingle(int OFF_Id, int RDI_Id) {
			return ExecuteDataSet("k2_rdi_get_single", new object[] { "OFF_Id", OFF_Id, "RDI_Id", RDI_Id });
		}

		/// <summary>
		/// Takes three keys (office, district and scope), unlike the two-key reads above.
		/// </summary>
		public DataSet GetAllGeoZones(int OFF_Id, int RDI_Id, int SEL_Id) {
			return ExecuteDataSet("k2_rdi_get_all_geo_zones", new object[] { "OFF_Id", OFF_Id, "RDI_Id", RDI_Id, "SEL_Id", SEL_Id });
		}

		/// <summary>
		/// Links a district to a geo zone and returns the scalar as int. The matching delete takes
		/// only the link id RDG_Id, not this district/zone pair.
		/// </summary>
		public int SaveRuralDistrictGeoZone(int OFF_Id, int RDI_Id, int GZO_Id) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_rdi_save_rural_district_geo_zone",
				new object[] { "OFF_Id", OFF_Id, "RDI_Id", RDI_Id, "GZO_Id", GZO_Id }));
		}

		public bool DeleteRuralDistrictGeoZone(int OFF_Id, int RDG_Id) {
			return ExecuteNonQuery("k2_rdi_delete_rural_district_geo_zone",
				new object[] { "OFF_Id", OFF_Id, "RDG_Id", RDG_Id });
		}

		public DataSet GetAllRuralDistrictZipCodes(int OFF_Id, int RDI_Id) {
			return ExecuteDataSet("k2_rdi_get_all_rural_district_zip_codes", new object[] { "OFF_Id", OFF_Id, "RDI_Id", RDI_Id });
		}

		/// <summary>
		/// All six values go to the procedure unchanged, so any meaning of KeyWord and SearchMode
		/// is decided there.
		/// </summary>
		public DataSet GetAllZipCodes(int OFF_Id, int RDI_Id, int SEL_Id, int COU_Id, string KeyWord, string SearchMode) {
			return ExecuteDataSet("k2_rdi_get_all_zip_codes",
				new object[] { "OFF_Id", OFF_Id, "RDI_Id", RDI_Id, "SEL_Id", SEL_Id, "COU_Id", COU_Id, "KeyWord", KeyWord, "SearchMode", SearchMode });
		}

		/// <summary>
		/// Stores the zip code by its text and city together with COU_Id. The procedure parameters
		/// are named ZipCode and ZipCity, not zipCode and zipCity.
		/// </summary>
		public int SaveRuralDistrictZipCode(int OFF_Id, int RDI_Id, int COU_Id, string zipCode, string zipCity) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_rdi_save_rural_district_zip_code",
				new object[] { "OFF_Id", OFF_Id, "RDI_Id", RDI_Id, "COU_Id", COU_Id, "ZipCode", zipCode, "ZipCity", zipCity }));
		}

		/// <summary>
		/// Removes a zip code link by its own RDZ_Id, not by district and zip text.
		/// </summary>
		public bool DeleteRuralDistrictZipCode(int OFF_Id, int RDZ_Id) {
			return ExecuteNonQuery("k2_rdi_delete_rural_district_zip_code",
				new object[] { "OFF_Id", OFF_Id, "RDZ_Id", RDZ_Id });
		}
	}
}
