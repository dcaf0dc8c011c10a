/*
 * Forwards external credit requests to /EconomySupplierBillsExternalCredit/<method name>/ through
 * the injected ICallerBase. GetAll sends the office, the DateFrom and DateTo range and both the
 * Matched and Unmatched flags, and returns a DataSet. Delete sends ECD_Id and returns the
 * service's Boolean.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
	public class ExternalCredit : IExternalCredit
	{
		private readonly ICallerBase _callerBase;

		public ExternalCredit(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public DataSet GetAll(Int32 OFF_Id, DateTime DateFrom, DateTime DateTo, Boolean Matched, Boolean Unmatched)
		{
			return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExternalCredit/GetAll/", new ExternalCreditGetAllParameter() { OFF_Id = OFF_Id, DateFrom = DateFrom, DateTo = DateTo, Matched = Matched, Unmatched = Unmatched }, null);
		}
		public Boolean Delete(Int32 OFF_Id, Int32 ECD_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsExternalCredit/Delete/", new ExternalCreditDeleteParameter() { OFF_Id = OFF_Id, ECD_Id = ECD_Id }, null);
		}
	}
}
