/*
 * Wraps four attachment stored procedures behind IAttachments. Each method passes its arguments as
 * name/value pairs to one procedure through the injected IDatabaseAccess. The results come back as
 * a raw DataSet, a loaded DeliveryAttachment, an int scalar or the non-query result.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
	public class Attachments : IAttachments, IDatabaseAccesssProperty {
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
		public Attachments(IDatabaseAccess databaseAccess) {
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Attachment, ACL_AccessLevel.Read)]
		public DataSet GetAll(int OFF_Id, string Mode, DateTime DateFrom, DateTime DateTo) {
			return _databaseAccess.ExecuteDataSet("k2_uas_get_all"
				, "OFF_Id", OFF_Id
				, "Mode", Mode
				, "DateFrom", DateFrom
				, "DateTo", DateTo
			);
		}

		[MethodAccess(AOB_AccessObject.Attachment, ACL_AccessLevel.Read)]
		public DeliveryAttachment GetSingle(int OFF_Id, int DEA_Id) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_uas_get_single"
				, "OFF_Id", OFF_Id
				, "DEA_Id", DEA_Id
			);

			DeliveryAttachment result = new DeliveryAttachment();
			// Only the first row of the first table is loaded, so an empty result makes Rows[0]
			// throw IndexOutOfRangeException rather than give a blank attachment.
			result.Load(ds.Tables[0].Rows[0]);
			return result;
		}

		[MethodAccess(AOB_AccessObject.Attachment, ACL_AccessLevel.Select)]
		public int Save(int OFF_Id, int DEA_Id, int DEL_Id, string FreightBill, string PackageId) {
			// The procedure's scalar goes through Util.CheckForNullInteger before it leaves as an
			// int, so callers never see the raw object.
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_uas_save"
				, "OFF_Id", OFF_Id
				, "DEA_Id", DEA_Id
				, "DEL_Id", DEL_Id
				, "FreightBill", FreightBill
				, "PackageId", PackageId
			));
		}

		[MethodAccess(AOB_AccessObject.Attachment, ACL_AccessLevel.Select)]
		public bool DeleteAttachment(int OFF_Id, int DEA_Id) {
			return _databaseAccess.ExecuteNonQuery("k2_uas_delete_attachment"
				, "OFF_Id", OFF_Id
				, "DEA_Id", DEA_Id
			);
		}
	}

}
