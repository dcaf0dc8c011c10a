/*
 * Manages tariffs inside a tariff collection TCO_Id through stored procedures: listing, reading,
 * saving, renaming, activating, reordering and deleting. Each call sends an alternating name/value
 * array to an inherited DatabaseAccess helper. CheckDelete is the pre-delete test, and it reads an
 * output parameter instead of a scalar.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class Tariff(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent {
		#region IChildK2ServerComponent Members

		/// <summary>
		/// The getter always returns 0 and the setter discards whatever is assigned.
		/// </summary>
		public int ParentId {
			get { return 0; }
			set { }
		}

		#endregion

		/// <summary>
		/// Reads the UseCount output parameter, converts it with Util.CheckForNullBool and negates
		/// it. The method therefore returns true exactly when that conversion yields false.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int TAR_Id) {
			return !Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_tar_check_delete",
				"UseCount",
				new object[]{	"OFF_Id", OFF_Id,
								"TAR_Id", TAR_Id}));
		}

		public bool Delete(int OFF_Id, int TAR_Id) {
			return ExecuteNonQuery("k2_tar_delete",
				new object[]{	"OFF_Id", OFF_Id,
								"TAR_Id", TAR_Id});
		}

		/// <summary>
		/// Lists tariffs by collection TCO_Id, while GetAllSingle and GetSingle take a tariff id.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int TCO_Id) {
			return ExecuteDataSet("k2_tar_get_all_old",
				new object[] {	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id});
		}

		public DataSet GetAllSingle(int OFF_Id, int TAR_Id) {
			return ExecuteDataSet("k2_tar_get_all_single",
				new object[] {	"OFF_Id", OFF_Id,
								"TAR_Id", TAR_Id});
		}

		public bool SetActive(int OFF_Id, int TAR_Id, bool TAR_Active) {
			return ExecuteNonQuery("k2_tar_set_active",
				new object[] {	"OFF_Id", OFF_Id,
								"TAR_Id", TAR_Id,
								"TAR_Active", TAR_Active});
		}

		public bool SetDefault(int OFF_Id, int TAR_Id) { throw new Exception("The method or operation is not implemented."); }

		public bool SetName(int OFF_Id, int TAR_Id, string TAR_Name) {
			return ExecuteNonQuery("k2_tar_set_name",
				new object[] {	"OFF_Id", OFF_Id,
								"TAR_Id", TAR_Id,
								"TAR_Name", TAR_Name});
		}

		public bool ChangeOrderAlpha(int OFF_Id, int x) { return false; }

		/// <summary>
		/// Single-step reorder in which the up flag chooses the direction. This class has no drag
		/// variant.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int TAR_Id, bool up) {
			return ExecuteNonQuery("k2_tar_change_order",
				new object[] {	"OFF_Id", OFF_Id
							   ,"TAR_Id", TAR_Id
							   ,"up", up});
		}

		public DataSet GetSingle(int OFF_Id, int TAR_Id) {
			return ExecuteDataSet("k2_tar_get_single",
				new object[] {	"OFF_Id", OFF_Id,
								"TAR_Id", TAR_Id});
		}

		/// <summary>
		/// Unlike TariffCollection.Save, this also sends a TAR_Code string. The procedure's scalar
		/// is converted to int.
		/// </summary>
		public int Save(int OFF_Id, int TAR_Id, int TCO_Id, string TAR_Name, string TAR_Code, string TAR_Descr) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_tar_save",
				new object[] {  "OFF_Id", OFF_Id,
								"TAR_Id", TAR_Id,
								"TCO_Id", TCO_Id,
								"TAR_Name", TAR_Name,
								"TAR_Code", TAR_Code,
								"TAR_Descr", TAR_Descr }));
		}
	}
}
