/*
 * Reads transfer package data for an office: packages by hub, delivery id and date range, the hub
 * list, and default delivery values. Each comes back as the raw DataSet from one stored procedure.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Server.Orders
{
	public class TransferPackages : ITransferPackages, IDatabaseAccesssProperty
	{
		readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}

		public TransferPackages(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.TransferPackages, ACL_AccessLevel.Read)]
		public DataSet GetAll(int OFF_Id, int HUB_Id, string DEL_Id, DateTime DateFrom, DateTime DateTo)
		{
			// DEL_Id is a string, and both dates are passed as given, without the
			// NullIfZeroOrEmpty conversion that the delivery search applies.
			return _databaseAccess.ExecuteDataSet(
				"k2_pac_get_partially_delivered",
				"OFF_Id", OFF_Id,
				"HUB_Id", HUB_Id,
				"DEL_Id", DEL_Id,
				"DateFrom", DateFrom,
				"DateTo", DateTo
				);
		}

		[MethodAccess(AOB_AccessObject.TransferPackages, ACL_AccessLevel.Read)]
		public DataSet GetHubs(int OFF_Id)
		{
			return _databaseAccess.ExecuteDataSet(
				"k2_trp_get_hubs",
				"OFF_Id", OFF_Id);
		}

		[MethodAccess(AOB_AccessObject.TransferPackages, ACL_AccessLevel.Read)]
		public DataSet GetDefaultDeliveryValues(int OFF_Id)
		{
			return _databaseAccess.ExecuteDataSet(
				"k2_trp_get_default_delivery_values",
				"OFF_Id", OFF_Id);
		}
	}
}
