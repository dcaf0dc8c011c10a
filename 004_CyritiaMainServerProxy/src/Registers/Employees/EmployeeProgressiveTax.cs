/*
 * Forwards progressive-tax row operations to routes under
 * /RegistersEmployeesEmployeeProgressiveTax/ through the injected ICallerBase. Search and GetNew
 * send an EMP_Id with OFF_Id. Single-row calls send an EPT_Id, and Save pairs a model with
 * EPT_EMP_Id. SetActive and ChangeOrder name their id SPT_Id, as their parameter classes declare.
 * Each method builds one parameter object and returns the typed result RestCall gives back.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers.Employees;
using Cyritia.Main.Model;
using CyritiaModel = Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Employees;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers.Employees
{
    public class EmployeeProgressiveTax : IEditorDataAccess, IEmployeeProgressiveTax
    {
        private readonly ICallerBase _callerBase;

        public EmployeeProgressiveTax(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Both ids go in one parameter object; the returned list is exactly what RestCall yields
        /// for this route.
        /// </summary>
        public List<CyritiaModel.EmployeeProgressiveTax> Search(int OFF_Id, int EMP_Id)
        {
            return _callerBase.RestCall<List<CyritiaModel.EmployeeProgressiveTax>>("/RegistersEmployeesEmployeeProgressiveTax/Search/", new EmployeeProgressiveTaxSearchParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id });
        }

        public CyritiaModel.EmployeeProgressiveTax GetNew(int OFF_Id, int EMP_Id)
        {
            return _callerBase.RestCall<CyritiaModel.EmployeeProgressiveTax>("/RegistersEmployeesEmployeeProgressiveTax/GetNew/", new EmployeeProgressiveTaxGetNewParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id });
        }

        /// <summary>
        /// Save carries no OFF_Id. The employee id is sent beside the model as EPT_EMP_Id, and the
        /// NoResult value from RestCall is discarded.
        /// </summary>
        public void Save(CyritiaModel.EmployeeProgressiveTax mod, int EPT_EMP_Id)
        {
            _callerBase.RestCall<NoResult>("/RegistersEmployeesEmployeeProgressiveTax/Save/", new EmployeeProgressiveTaxSaveParameter { mod = mod, EPT_EMP_Id = EPT_EMP_Id });
        }

        public bool CheckDelete(int OFF_Id, int EPT_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersEmployeesEmployeeProgressiveTax/CheckDelete/", new EmployeeProgressiveTaxCheckDeleteParameter { OFF_Id = OFF_Id, EPT_Id = EPT_Id });
        }

        public bool Delete(int OFF_Id, int EPT_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersEmployeesEmployeeProgressiveTax/Delete/", new EmployeeProgressiveTaxDeleteParameter { OFF_Id = OFF_Id, EPT_Id = EPT_Id });
        }

        public CyritiaModel.EmployeeProgressiveTax GetSingle(int OFF_Id, int EPT_Id)
        {
            return _callerBase.RestCall<CyritiaModel.EmployeeProgressiveTax>("/RegistersEmployeesEmployeeProgressiveTax/GetSingle/", new EmployeeProgressiveTaxGetSingleParameter { OFF_Id = OFF_Id, EPT_Id = EPT_Id });
        }

        /// <summary>
        /// Only OFF_Id and falling are sent, so no employee id reaches this call, unlike Search and
        /// GetNew.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/RegistersEmployeesEmployeeProgressiveTax/ChangeOrderAlpha/", new EmployeeProgressiveTaxChangeOrderAlphaParameter
            { OFF_Id = OFF_Id, falling = falling });
        }

        /// <summary>
        /// The id and flag are sent under SPT_Id and SPT_Active, the property names
        /// EmployeeProgressiveTaxSetActiveParameter exposes, so renaming them here means changing
        /// that class too.
        /// </summary>
        public bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active)
        {
            return _callerBase.RestCall<bool>("/RegistersEmployeesEmployeeProgressiveTax/SetActive/", new EmployeeProgressiveTaxSetActiveParameter
            { OFF_Id = OFF_Id, SPT_Id = SPT_Id, SPT_Active = SPT_Active });
        }

        /// <summary>
        /// Up is forwarded as given; which direction it selects is decided by the callee, not here.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/RegistersEmployeesEmployeeProgressiveTax/ChangeOrder/", new EmployeeProgressiveTaxChangeOrderParameter
            { OFF_Id = OFF_Id, SPT_Id = SPT_Id, Up = Up });
        }
    }
}
