/*
 * Passes supplier bill addition requests through the injected ICallerBase to
 * /EconomySupplierBillsBillAddition/<method name>/. Each call wraps its arguments in a new
 * parameter object. Single records are addressed by SBA_Id, while Search and GetNew take the
 * owning SBI_Id, and GetNew also sends SUP_Id.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
	public class BillAddition : IBillAddition
	{
		private readonly ICallerBase _callerBase;

		public BillAddition(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public List<SupplierBillAddition> Search(Int32 OFF_Id, Int32 SBI_Id)
		{
			return _callerBase.RestCall<List<SupplierBillAddition>>("/EconomySupplierBillsBillAddition/Search/", new BillAdditionSearchParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
		}
		public SupplierBillAddition GetSingle(Int32 OFF_Id, Int32 SBA_Id)
		{
			return _callerBase.RestCall<SupplierBillAddition>("/EconomySupplierBillsBillAddition/GetSingle/", new BillAdditionGetSingleParameter() { OFF_Id = OFF_Id, SBA_Id = SBA_Id }, null);
		}
		/// <summary>
		/// Sends all ten values unchanged, SBA_Id included. It returns the Int32 the service
		/// answers with; nothing here echoes the SBA_Id that was sent.
		/// </summary>
		public Int32 Save(Int32 OFF_Id, Int32 SBA_Id, Int32 SBI_Id, Int32 BAT_Id, Int32 REG_Id, Int32 CUR_Id, Int32 EMP_Id, Int32 VHC_Id, Decimal SBA_Value, String SBA_Descr)
		{
			return _callerBase.RestCall<Int32>("/EconomySupplierBillsBillAddition/Save/", new BillAdditionSaveParameter() { OFF_Id = OFF_Id, SBA_Id = SBA_Id, SBI_Id = SBI_Id, BAT_Id = BAT_Id, REG_Id = REG_Id, CUR_Id = CUR_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SBA_Value = SBA_Value, SBA_Descr = SBA_Descr }, null);
		}
		/// <summary>
		/// Sends the same OFF_Id and SBA_Id pair as Delete, but to its own path. Calling it changes
		/// no state in this class.
		/// </summary>
		public Boolean CheckDelete(Int32 OFF_Id, Int32 SBA_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAddition/CheckDelete/", new BillAdditionCheckDeleteParameter() { OFF_Id = OFF_Id, SBA_Id = SBA_Id }, null);
		}
		public Boolean Delete(Int32 OFF_Id, Int32 SBA_Id)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAddition/Delete/", new BillAdditionDeleteParameter() { OFF_Id = OFF_Id, SBA_Id = SBA_Id }, null);
		}
		public SupplierBillAddition GetNew(Int32 OFF_Id, Int32 SBI_Id, Int32 SUP_Id)
		{
			return _callerBase.RestCall<SupplierBillAddition>("/EconomySupplierBillsBillAddition/GetNew/", new BillAdditionGetNewParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id, SUP_Id = SUP_Id }, null);
		}
	}
}
