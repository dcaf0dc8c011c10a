/*
 * Proxy for resource loans that serves both IEditorDataAccess and IResourceLoan by sending each
 * call as a REST request through ICallerBase. Each method fills a parameter object named after the
 * method, posts it to the route of the same name and returns RestCall's result as the declared
 * type. Reads come in two forms: DataSet-returning queries such as GetSingle, GetAll and
 * GetHistory, and typed-model calls such as GetSingle2, GetNew and Search. Saving likewise has a
 * flat-argument Save returning an int and a model-based SaveResourceLoan returning nothing.
 * Nullable reference annotations are off for the whole file.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.Economy.SupplierBills.ResourceLoan;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using NodaTime;
using Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills;
using Cyritia.Main.Api.Model.Models;
namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
    /// <summary>
    /// Implements two interfaces, so members of either one are served by the same forwarding
    /// methods and the same caller.
    /// </summary>
    public class ResourceLoan : IEditorDataAccess, IResourceLoan
    {
        /// <summary>
        /// The only state in the class; every request goes through this injected caller.
        /// </summary>
        private readonly ICallerBase _callerBase;
        
        public ResourceLoan(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        /// <summary>
        /// Only asks the CheckDelete route; it does not delete anything, and Delete does not call
        /// it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int RLO_Id)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsResourceLoan/CheckDelete/", new ResourceLoanCheckDeleteParameter
            {
                OFF_Id = OFF_Id,
                RLO_Id = RLO_Id,
            });
        }
        /// <summary>
        /// RLO_DownPaymentAmount is nullable while RLO_DownPaymentCount is not; both are forwarded
        /// unchanged with the start date, and the int response is returned as is.
        /// </summary>
        public int Save(int OFF_Id, int RLO_Id, int USR_Id, int RLO_SCO_Id, int RLO_SUP_Id, int RLO_EMP_Id, int RLO_VHC_Id, int RLO_BAT_Id_DownPayment, int RLO_BAT_Id_Interest, string RLO_Descr, decimal RLO_Value, decimal RLO_InterestRate, int RLO_DownPaymentCount, decimal? RLO_DownPaymentAmount, NodaTime.LocalDate RLO_StartDate)
        {
            return _callerBase.RestCall<int>("/EconomySupplierBillsResourceLoan/Save/", new ResourceLoanSaveParameter
            {
                OFF_Id = OFF_Id,
                RLO_Id = RLO_Id,
                USR_Id = USR_Id,
                RLO_SCO_Id = RLO_SCO_Id,
                RLO_SUP_Id = RLO_SUP_Id,
                RLO_EMP_Id = RLO_EMP_Id,
                RLO_VHC_Id = RLO_VHC_Id,
                RLO_BAT_Id_DownPayment = RLO_BAT_Id_DownPayment,
                RLO_BAT_Id_Interest = RLO_BAT_Id_Interest,
                RLO_Descr = RLO_Descr,
                RLO_Value = RLO_Value,
                RLO_InterestRate = RLO_InterestRate,
                RLO_DownPaymentCount = RLO_DownPaymentCount,
                RLO_DownPaymentAmount = RLO_DownPaymentAmount,
                RLO_StartDate = RLO_StartDate,
            });
        }
        /// <summary>
        /// Returns a raw DataSet; GetSingle2 fetches the same ids as a typed Model.ResourceLoan.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int RLO_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsResourceLoan/GetSingle/", new ResourceLoanGetSingleParameter
            {
                OFF_Id = OFF_Id,
                RLO_Id = RLO_Id,
            });
        }
        public DataSet GetHistory(int OFF_Id, int RLO_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsResourceLoan/GetHistory/", new ResourceLoanGetHistoryParameter
            {
                OFF_Id = OFF_Id,
                RLO_Id = RLO_Id,
            });
        }
        /// <summary>
        /// Takes only the office id, so the request carries no loan filter.
        /// </summary>
        public DataSet GetDependent(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsResourceLoan/GetDependent/", new ResourceLoanGetDependentParameter
            {
                OFF_Id = OFF_Id,
            });
        }
        /// <summary>
        /// The search-mode type is written out in full because the bare name ResourceLoan would
        /// bind to this class. Null fromDate or untilDate values are sent as null.
        /// </summary>
        public DataSet GetAll(int OFF_Id, DateTime? fromDate, DateTime? untilDate, Model.Economy.SupplierBills.ResourceLoan.SearchMode mode)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsResourceLoan/GetAll/", new ResourceLoanGetAllParameter
            {
                OFF_Id = OFF_Id,
                fromDate = fromDate,
                untilDate = untilDate,
                mode = mode,
            });
        }
        /// <summary>
        /// Uses the same date filters as GetAll but has no search mode.
        /// </summary>
        public DataSet GetAllForExport(int OFF_Id, DateTime? fromDate, DateTime? untilDate)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsResourceLoan/GetAllForExport/", new ResourceLoanGetAllForExportParameter
            {
                OFF_Id = OFF_Id,
                fromDate = fromDate,
                untilDate = untilDate,
            });
        }
        public DataSet GetAllSingle(int OFF_Id, int RLO_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsResourceLoan/GetAllSingle/", new ResourceLoanGetAllSingleParameter
            {
                OFF_Id = OFF_Id,
                RLO_Id = RLO_Id,
            });
        }
        /// <summary>
        /// Returns the bool from the Delete route without calling CheckDelete first.
        /// </summary>
        public bool Delete(int OFF_Id, int RLO_Id)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsResourceLoan/Delete/", new ResourceLoanDeleteParameter
            {
                OFF_Id = OFF_Id,
                RLO_Id = RLO_Id,
            });
        }
        /// <summary>
        /// UntilDate and BillDate are separate LocalDate values sent side by side; the proxy does
        /// not compare them.
        /// </summary>
        public bool CreateResourceLoanDownPayments(int OFF_Id, int USR_Id, NodaTime.LocalDate UntilDate, NodaTime.LocalDate BillDate)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsResourceLoan/CreateResourceLoanDownPayments/", new ResourceLoanCreateResourceLoanDownPaymentsParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                UntilDate = UntilDate,
                BillDate = BillDate,
            });
        }
        /// <summary>
        /// Model.ResourceLoan is qualified because the unqualified name refers to this proxy class.
        /// </summary>
        public Model.ResourceLoan GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.ResourceLoan>("/EconomySupplierBillsResourceLoan/GetNew/", new ResourceLoanGetNewParameter
            {
                OFF_Id = OFF_Id,
            });
        }
        /// <summary>
        /// Only the activeOnly flag narrows the request; unlike PredefinedBillAddition.Search,
        /// there is no search key.
        /// </summary>
        public List<Model.ResourceLoan> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.ResourceLoan>>("/EconomySupplierBillsResourceLoan/Search/", new ResourceLoanSearchParameter
            {
                OFF_Id = OFF_Id,
                activeOnly = activeOnly,
            });
        }
        public Model.ResourceLoan GetSingle2(int OFF_Id, int RLO_Id)
        {
            return _callerBase.RestCall<Model.ResourceLoan>("/EconomySupplierBillsResourceLoan/GetSingle2/", new ResourceLoanGetSingle2Parameter
            {
                OFF_Id = OFF_Id,
                RLO_Id = RLO_Id,
            });
        }
        /// <summary>
        /// Passes NoResult as the type argument and ignores the response, so unlike Save no id is
        /// returned.
        /// </summary>
        public void SaveResourceLoan(Model.ResourceLoan mod, int USR_Id)
        {
            _callerBase.RestCall<NoResult>("/EconomySupplierBillsResourceLoan/SaveResourceLoan/", new ResourceLoanSaveResourceLoanParameter
            {
                mod = mod,
                USR_Id = USR_Id,
            });
        }
        /// <summary>
        /// The falling flag is the only option sent besides the office id.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsResourceLoan/ChangeOrderAlpha/", new ResourceLoanChangeOrderAlphaParameter
            {
                OFF_Id = OFF_Id,
                falling = falling,
            });
        }
        /// <summary>
        /// itemId and up are sent without bounds checks, so moving the first row up or the last row
        /// down is left to the server's reply.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsResourceLoan/ChangeOrder/", new ResourceLoanChangeOrderParameter
            {
                OFF_Id = OFF_Id,
                itemId = itemId,
                up = up,
            });
        }
        /// <summary>
        /// The parameter names here are itemId and active, while PredefinedBillAddition.SetActive
        /// uses PBA_Id and PBA_Active for the same shape of call.
        /// </summary>
        public bool SetActive(int OFF_Id, int itemId, bool active)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsResourceLoan/SetActive/", new ResourceLoanSetActiveParameter
            {
                OFF_Id = OFF_Id,
                itemId = itemId,
                active = active,
            });
        }
    }
}
