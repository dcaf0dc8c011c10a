/*
 * Provides the database calls a file storage poller uses. They list the storages to poll and save
 * storage files and delivery attachments. They also register assignment lists, look up orders by
 * freight bill, keep per-storage attributes under a string key and check web access keys. Each
 * method forwards to one stored procedure through IDatabaseAccess with alternating name and value
 * parameters, and shares no state beyond that instance.
 */
namespace Cyritia.Main.Server.FileStorage;

using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.FileStorage;
using Cyritia.Main.Utility;

public class PollerService(IDatabaseAccess databaseAccess) : IPollerService, IDatabaseAccesssProperty
{
	private readonly IDatabaseAccess _databaseAccess = databaseAccess;
	public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

	[MethodAccess(AOB_AccessObject.Poller)]
	public List<Model.FileStorage>? GetFileStoragesForPolling()
	{
		return _databaseAccess.ExecuteModels<Model.FileStorage>("k2_fst_get_file_storages_for_polling");
	}

	[MethodAccess(AOB_AccessObject.Poller)]
	public int RegisterAssignmentListById(
		int OFF_Id,
		int FST_Id,
		int FSF_Id,
		string assignmentListId)
	{
		// The scalar result goes through Util.CheckForNullInteger before being returned.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_fst_register_assignment_list_by_id",
			new object[] { "OFF_Id", OFF_Id, "FST_Id", FST_Id, "FSF_Id", FSF_Id, "AssignmentListId", assignmentListId }));
	}

	[MethodAccess(AOB_AccessObject.Poller)]
	public int SaveDeliveryAttachment(
		int OFF_Id,
		int DEA_Id,
		int DEA_DEL_Id,
		int DEA_FSF_Id,
		int DEA_FFT_Id,
		string? DEA_Comment,
		string? DEA_OrderId,
		string? DEA_FreightBill,
		bool DEA_NoExport)
	{
		// Only DEA_FFT_Id goes through NullIfZeroOrEmpty; the nullable strings and the flag are
		// sent as given.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_fst_save_attachment",
			new object[] { "OFF_Id", OFF_Id, "DEA_Id", DEA_Id, "DEA_DEL_Id", DEA_DEL_Id, "DEA_FSF_Id", DEA_FSF_Id,
                "DEA_FFT_Id", _databaseAccess.NullIfZeroOrEmpty(DEA_FFT_Id), "DEA_Comment", DEA_Comment, "DEA_OrderId", DEA_OrderId, "DEA_FreightBill", DEA_FreightBill, "DEA_NoExport", DEA_NoExport }));
	}

	[MethodAccess(AOB_AccessObject.Poller)]
	public int? GetMatchingOrdersForFreightBill(int OFF_Id, string freightBill)
	{
		// Uses the nullable conversion, so the result can be no value rather than a number.
		return Util.CheckForNullableInteger(_databaseAccess.ExecuteScalar("k2_fst_get_matching_orders_for_freightbill",
			new object[] { "OFF_Id", OFF_Id, "FreightBill", freightBill }));
	}

	[MethodAccess(AOB_AccessObject.Poller)]
	public int? GetFileStorageAttribute(int OFF_Id, int FST_Id, string key)
	{
		var ds = _databaseAccess.ExecuteDataSet("k2_fst_get_file_storage_attribute",
			new object[] { "OFF_Id", OFF_Id, "FST_Id", FST_Id, "Key", key });
		// Returns null when DataSetEmpty reports nothing. Otherwise only FSA_IntegerValue of the
		// first row is read, although SetFileStorageAttribute also stores date, string and decimal
		// values.
		if (Util.DataSetEmpty(ds))
			return null;
		return Util.CheckForNullableInteger(ds.Tables[0].Rows[0]["FSA_IntegerValue"]);
	}

	[MethodAccess(AOB_AccessObject.Poller)]
	public bool SetFileStorageAttribute(int OFF_Id, int FST_Id, string key, int? integerValue,
		DateTime? dateValue, string? stringValue, decimal? decimalValue)
	{
		// All four value slots are always sent, and any the caller leaves unset go as null. The
		// storage and key are sent under the names FSA_FST_Id and FSA_Key, not FST_Id and Key.
		return _databaseAccess.ExecuteNonQuery("k2_fst_set_file_storage_attribute",
			new object[] { "OFF_Id", OFF_Id, "FSA_FST_Id", FST_Id, "FSA_Key", key,
				"FSA_IntegerValue", integerValue, "FSA_DateValue", dateValue, "FSA_StringValue", stringValue, "FSA_DecimalValue", decimalValue });
	}

	[MethodAccess(AOB_AccessObject.Poller)]
	public int SaveFileStorageFile(int OFF_Id, int FSF_Id, int FSF_FST_Id, int FSF_FFT_Id, string FSF_OriginalFileName,
		string FSF_StoragePath)
	{
		// Unlike the other writers here, the scalar is unboxed directly, so the procedure must
		// return an int id; null or another type throws. FSF_FFT_Id goes through
		// NullIfZeroOrEmpty.
		return (int)_databaseAccess.ExecuteScalar("k2_fst_save_file_storage_file",
			new object[]
			{
				"OFF_Id", OFF_Id,
				"FSF_Id", FSF_Id,
				"FSF_FST_Id", FSF_FST_Id,
				"FSF_FFT_Id", _databaseAccess.NullIfZeroOrEmpty(FSF_FFT_Id),
				"FSF_OriginalFileName", FSF_OriginalFileName,
				"FSF_StoragePath", FSF_StoragePath
            });
	}

	[MethodAccess(AOB_AccessObject.Poller)]
	public bool ValidateFileStorageWebAccessKey(string key)
	{
		// The scalar is read through Util.CheckForNullBool.
		return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_fst_validate_file_storage_web_access_key", new object[] { "Key", key }));
	}
}
