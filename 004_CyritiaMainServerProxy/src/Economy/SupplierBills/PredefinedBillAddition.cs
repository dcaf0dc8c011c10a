/*
 * Client-side implementation of IPredefinedBillAddition that turns each interface call into a REST
 * request through the injected ICallerBase. Every method copies its arguments into a parameter
 * object named after the method and posts it to a route made of the controller path plus the
 * method name. It returns whatever RestCall yields as the declared type. The class holds no state
 * besides the caller, so in this code no call depends on another having run first.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.Economy.SupplierBills.PredefinedBillAddition;
using System.Data;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Models;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
    /// <summary>
    /// The class shares its name with the model type, so model references below are written as
    /// Model.PredefinedBillAddition; the bare name would bind to this class.
    /// </summary>
    public class PredefinedBillAddition : IPredefinedBillAddition
    {
        /// <summary>
        /// Shared transport for every request; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private readonly ICallerBase _callerBase;
        
        public PredefinedBillAddition(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        /// <summary>
        /// Arguments are sent unchanged: the proxy does no range or null checks, so any OFF_Id or
        /// PBA_Id value reaches the server.
        /// </summary>
        public bool SetActive(int OFF_Id, int PBA_Id, bool PBA_Active)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsPredefinedBillAddition/SetActive/", new PredefinedBillAdditionSetActiveParameter
            {
                OFF_Id = OFF_Id,
                PBA_Id = PBA_Id,
                PBA_Active = PBA_Active,
            });
        }
        /// <summary>
        /// The fifteen arguments map one-to-one onto the parameter object, and a null
        /// PBA_ScheduleDate is forwarded as null. The int response is returned exactly as RestCall
        /// gives it.
        /// </summary>
        public int Save(int OFF_Id, int PBA_Id, int PBA_SCO_Id, int PBA_SUP_Id, int PBA_EMP_Id, int PBA_VHC_Id, int PBA_BAT_Id, int PBA_REG_Id, int PBA_CUR_Id, int PBA_OSC_Id, int PBA_SLT_Id, NodaTime.LocalDate? PBA_ScheduleDate, string PBA_Name, decimal PBA_Value, bool PBA_ScheduledTemplate)
        {
            return _callerBase.RestCall<int>("/EconomySupplierBillsPredefinedBillAddition/Save/", new PredefinedBillAdditionSaveParameter
            {
                OFF_Id = OFF_Id,
                PBA_Id = PBA_Id,
                PBA_SCO_Id = PBA_SCO_Id,
                PBA_SUP_Id = PBA_SUP_Id,
                PBA_EMP_Id = PBA_EMP_Id,
                PBA_VHC_Id = PBA_VHC_Id,
                PBA_BAT_Id = PBA_BAT_Id,
                PBA_REG_Id = PBA_REG_Id,
                PBA_CUR_Id = PBA_CUR_Id,
                PBA_OSC_Id = PBA_OSC_Id,
                PBA_SLT_Id = PBA_SLT_Id,
                PBA_ScheduleDate = PBA_ScheduleDate,
                PBA_Name = PBA_Name,
                PBA_Value = PBA_Value,
                PBA_ScheduledTemplate = PBA_ScheduledTemplate,
            });
        }
        /// <summary>
        /// Sends the whole model as the single field model, unlike Save, which takes each field as
        /// a separate argument.
        /// </summary>
        public int SavePredefinedBillAddition(Model.PredefinedBillAddition model)
        {
            return _callerBase.RestCall<int>("/EconomySupplierBillsPredefinedBillAddition/SavePredefinedBillAddition/", new PredefinedBillAdditionSavePredefinedBillAdditionParameter
            {
                model = model,
            });
        }
        /// <summary>
        /// Besides the office and item ids, the user id is sent, and the outcome comes back as a
        /// DeleteResult rather than a bool.
        /// </summary>
        public DeleteResult Delete(int OFF_Id, int PBA_Id, int USR_Id)
        {
            return _callerBase.RestCall<DeleteResult>("/EconomySupplierBillsPredefinedBillAddition/Delete/", new PredefinedBillAdditionDeleteParameter
            {
                OFF_Id = OFF_Id,
                PBA_Id = PBA_Id,
                USR_Id = USR_Id,
            });
        }
        public Model.PredefinedBillAddition GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PredefinedBillAddition>("/EconomySupplierBillsPredefinedBillAddition/GetNew/", new PredefinedBillAdditionGetNewParameter
            {
                OFF_Id = OFF_Id,
            });
        }
        /// <summary>
        /// Returns the bool from the CheckDelete2 route; nothing here links it to Delete, so
        /// callers choose whether to ask first.
        /// </summary>
        public bool CheckDelete2(int OFF_Id, int PBA_Id)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsPredefinedBillAddition/CheckDelete2/", new PredefinedBillAdditionCheckDelete2Parameter
            {
                OFF_Id = OFF_Id,
                PBA_Id = PBA_Id,
            });
        }
        /// <summary>
        /// SearchMode and SearchKey are plain strings forwarded as given, including null or empty
        /// values.
        /// </summary>
        public List<Model.PredefinedBillAddition> Search(int OFF_Id, bool activeOnly, string SearchMode, string SearchKey)
        {
            return _callerBase.RestCall<List<Model.PredefinedBillAddition>>("/EconomySupplierBillsPredefinedBillAddition/Search/", new PredefinedBillAdditionSearchParameter
            {
                OFF_Id = OFF_Id,
                activeOnly = activeOnly,
                SearchMode = SearchMode,
                SearchKey = SearchKey,
            });
        }
        public Model.PredefinedBillAddition GetSingle(int OFF_Id, int PBA_Id)
        {
            return _callerBase.RestCall<Model.PredefinedBillAddition>("/EconomySupplierBillsPredefinedBillAddition/GetSingle/", new PredefinedBillAdditionGetSingleParameter
            {
                OFF_Id = OFF_Id,
                PBA_Id = PBA_Id,
            });
        }
        /// <summary>
        /// Returns a DataSet rather than typed models, unlike Search and GetSingle.
        /// </summary>
        public DataSet GetAllForExcelExport(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsPredefinedBillAddition/GetAllForExcelExport/", new PredefinedBillAdditionGetAllForExcelExportParameter
            {
                OFF_Id = OFF_Id,
            });
        }
        /// <summary>
        /// Uses NoResult as the type argument and discards the response, so the caller gets no id
        /// back, unlike Save.
        /// </summary>
        public void SaveWithUSRId(Model.PredefinedBillAddition mod, int USR_Id)
        {
            _callerBase.RestCall<NoResult>("/EconomySupplierBillsPredefinedBillAddition/SaveWithUSRId/", new PredefinedBillAdditionSaveWithUSRIdParameter
            {
                mod = mod,
                USR_Id = USR_Id,
            });
        }
    }
}
