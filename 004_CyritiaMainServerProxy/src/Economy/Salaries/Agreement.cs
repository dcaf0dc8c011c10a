/*
 * Passes each salary agreement operation to the injected ICallerBase's RestCall<T>, together with
 * a literal path under /EconomySalariesAgreement/. Before the call, each method copies its
 * arguments into the matching parameter class from
 * Cyritia.Main.Api.Model.Parameters.Economy.Salaries. It returns exactly what RestCall yields,
 * with no checking, conversion or caching in between. Agreements, progressive tax rows, worktype
 * salaries, commissions and employee links all go through this one path. The caller given to the
 * constructor is the only state and is shared by every method, so this class puts no order on the
 * calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using System;
using System.Data;
using System.Net.Http;
using System.Security.AccessControl;
using Cyritia.Main.Model.Registers.Employees;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.Salaries
{
    /// <summary>
    /// Implements IAgreement purely by delegation: one RestCall per member, with no logic between
    /// the arguments and the call.
    /// </summary>
    public class Agreement : IAgreement
    {
        /// <summary>
        /// Set once in the constructor and never replaced; every method depends on it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Stores the caller without a null check, so a null argument only surfaces as a
        /// NullReferenceException on the first method call, not at construction.
        /// </summary>
        public Agreement(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Sends only OFF_Id and hands back the DataSet exactly as RestCall returns it, with no
        /// table or column checks here.
        /// </summary>
        public DataSet GetAllReports(Int32 OFF_Id)
        {
            // The path is a string literal, not built from the method name. Renaming the method
            // leaves the called path unchanged, and a typo in the string is not caught by the
            // compiler.
            return _callerBase.RestCall<DataSet>("/EconomySalariesAgreement/GetAllReports/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementGetAllReportsParameter()
            {
                OFF_Id = OFF_Id,
            });
        }

        /// <summary>
        /// ShowInactive is forwarded unchanged; no row filtering happens in this method.
        /// </summary>
        public DataSet GetAll(Int32 OFF_Id, Boolean ShowInactive)
        {
            return _callerBase.RestCall<DataSet>("/EconomySalariesAgreement/GetAll/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementGetAllParameter()
            {
                OFF_Id = OFF_Id,
                ShowInactive = ShowInactive,
            });
        }

        /// <summary>
        /// Differs from GetAll only in sending an SAA_Id instead of the ShowInactive flag; both
        /// return the untyped DataSet from RestCall.
        /// </summary>
        public DataSet GetAllSingle(Int32 OFF_Id, Int32 SAA_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySalariesAgreement/GetAllSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementGetAllSingleParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
            });
        }

        /// <summary>
        /// Only sends OFF_Id and SAA_Id and returns RestCall's Boolean. Nothing here touches any
        /// other agreement, so what happens to a previous default is decided past RestCall.
        /// </summary>
        public Boolean SetDefault(Int32 OFF_Id, Int32 SAA_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSetDefaultParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
            });
        }

        /// <summary>
        /// SAA_Active carries the wanted state, so one path serves both true and false.
        /// </summary>
        public Boolean SetActive(Int32 OFF_Id, Int32 SAA_Id, Boolean SAA_Active)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
                SAA_Active = SAA_Active,
            });
        }

        /// <summary>
        /// Copies all 17 arguments one to one into AgreementSaveParameter by matching name. A field
        /// added to the parameter class but not set here is sent with its default value, so a new
        /// field must be added to this signature, IAgreement and the initializer together.
        /// </summary>
        public Int32 Save(Int32 OFF_Id, Int32 SAA_Id, Int32 SAA_REP_Id, Int32 SAA_REP_Id_Specification, String SAA_Name, String SAA_Descr, String SAA_PrePayText, String SAA_PostPayText, String SAA_NoWorkText, Decimal SAA_MonthHours, Decimal SAA_OverTimeFactor, Decimal SAA_UnderTimeFactor, Decimal SAA_PensionFactor, Decimal SAA_UnemploymentFactor, Boolean SAA_BalanceWeekly, Boolean SAA_HourSalaryAgreement, Boolean SAA_AdjustCommission)
        {
            // Text arguments go through as given, null included, and the decimals keep their full
            // precision because nothing rounds them here.
            return _callerBase.RestCall<Int32>("/EconomySalariesAgreement/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSaveParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
                SAA_REP_Id = SAA_REP_Id,
                SAA_REP_Id_Specification = SAA_REP_Id_Specification,
                SAA_Name = SAA_Name,
                SAA_Descr = SAA_Descr,
                SAA_PrePayText = SAA_PrePayText,
                SAA_PostPayText = SAA_PostPayText,
                SAA_NoWorkText = SAA_NoWorkText,
                SAA_MonthHours = SAA_MonthHours,
                SAA_OverTimeFactor = SAA_OverTimeFactor,
                SAA_UnderTimeFactor = SAA_UnderTimeFactor,
                SAA_PensionFactor = SAA_PensionFactor,
                SAA_UnemploymentFactor = SAA_UnemploymentFactor,
                SAA_BalanceWeekly = SAA_BalanceWeekly,
                SAA_HourSalaryAgreement = SAA_HourSalaryAgreement,
                SAA_AdjustCommission = SAA_AdjustCommission,
            });
        }

        /// <summary>
        /// SAP_Id and SAP_SAA_Id are separate keys sent side by side; the Int32 result comes
        /// straight from RestCall.
        /// </summary>
        public Int32 SaveProgressiveTax(Int32 OFF_Id, Int32 SAP_Id, Int32 SAP_SAA_Id, Decimal SAP_StartRange, Decimal SAP_ProgressiveTaxFactor)
        {
            return _callerBase.RestCall<Int32>("/EconomySalariesAgreement/SaveProgressiveTax/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSaveProgressiveTaxParameter()
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id,
                SAP_SAA_Id = SAP_SAA_Id,
                SAP_StartRange = SAP_StartRange,
                SAP_ProgressiveTaxFactor = SAP_ProgressiveTaxFactor,
            });
        }

        /// <summary>
        /// Maps sixteen arguments one to one into AgreementSaveWorktypeSalaryParameter. Int32
        /// counts such as SWS_PrePayDays and Decimal factors are not range-checked here, so zero or
        /// negative values are sent as they are.
        /// </summary>
        public Int32 SaveWorktypeSalary(Int32 OFF_Id, Int32 SWS_Id, Int32 SWS_SAA_Id, Int32 SWS_WOT_Id, Decimal SWS_SalaryFactor, Int32 SWS_PrePayDays, Int32 SWS_PayDays, Decimal SWS_PrePayFactor, Decimal SWS_PostPayFactor, Int32 SWS_MinPrePayInterval, Int32 SWS_MinPayDaysInterval, Boolean SWS_CalPreDays, Boolean SWS_CalPayDays, Boolean SWS_CalMinPre, Boolean SWS_CalMinPay, Boolean SWS_UseSessionTimes)
        {
            return _callerBase.RestCall<Int32>("/EconomySalariesAgreement/SaveWorktypeSalary/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSaveWorktypeSalaryParameter()
            {
                OFF_Id = OFF_Id,
                SWS_Id = SWS_Id,
                SWS_SAA_Id = SWS_SAA_Id,
                SWS_WOT_Id = SWS_WOT_Id,
                SWS_SalaryFactor = SWS_SalaryFactor,
                SWS_PrePayDays = SWS_PrePayDays,
                SWS_PayDays = SWS_PayDays,
                SWS_PrePayFactor = SWS_PrePayFactor,
                SWS_PostPayFactor = SWS_PostPayFactor,
                SWS_MinPrePayInterval = SWS_MinPrePayInterval,
                SWS_MinPayDaysInterval = SWS_MinPayDaysInterval,
                SWS_CalPreDays = SWS_CalPreDays,
                SWS_CalPayDays = SWS_CalPayDays,
                SWS_CalMinPre = SWS_CalMinPre,
                SWS_CalMinPay = SWS_CalMinPay,
                SWS_UseSessionTimes = SWS_UseSessionTimes,
            });
        }

        /// <summary>
        /// Mirrors SaveProgressiveTax field for field: a row id, an owning id, a start of range and
        /// a decimal value. It uses its own path and parameter class.
        /// </summary>
        public Int32 SaveCommission(Int32 OFF_Id, Int32 SAC_Id, Int32 SAC_SAA_Id, Decimal SAC_StartRange, Decimal SAC_Commission)
        {
            return _callerBase.RestCall<Int32>("/EconomySalariesAgreement/SaveCommission/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSaveCommissionParameter()
            {
                OFF_Id = OFF_Id,
                SAC_Id = SAC_Id,
                SAC_SAA_Id = SAC_SAA_Id,
                SAC_StartRange = SAC_StartRange,
                SAC_Commission = SAC_Commission,
            });
        }

        /// <summary>
        /// Up picks the direction of the move; both directions use the same path, so the flag is
        /// the only thing that differs between them.
        /// </summary>
        public Boolean ChangeOrder(Int32 OFF_Id, Int32 SAA_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementChangeOrderParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
                Up = Up,
            });
        }

        /// <summary>
        /// Sends only OFF_Id, with no direction flag, unlike ChangeOrderAlpha in the supplier bill
        /// export collection settings.
        /// </summary>
        public Boolean ChangeOrderAlpha(Int32 OFF_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
            });
        }

        /// <summary>
        /// Only asks and returns a Boolean. Delete does not call this first, so a caller that wants
        /// the check must make both calls itself.
        /// </summary>
        public Boolean CheckDelete(Int32 OFF_Id, Int32 SAA_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
            });
        }

        /// <summary>
        /// Identifies the row by SAC_Id alone with OFF_Id; unlike SaveCommission, no SAC_SAA_Id is
        /// sent.
        /// </summary>
        public Boolean DeleteCommission(Int32 OFF_Id, Int32 SAC_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/DeleteCommission/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementDeleteCommissionParameter()
            {
                OFF_Id = OFF_Id,
                SAC_Id = SAC_Id,
            });
        }

        /// <summary>
        /// Like DeleteCommission, sends only the row id SAP_Id with OFF_Id, not the owning
        /// SAP_SAA_Id.
        /// </summary>
        public Boolean DeleteProgressiveTax(Int32 OFF_Id, Int32 SAP_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/DeleteProgressiveTax/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementDeleteProgressiveTaxParameter()
            {
                OFF_Id = OFF_Id,
                SAP_Id = SAP_Id,
            });
        }

        /// <summary>
        /// Neither this nor any other method here catches exceptions from RestCall, so failures
        /// reach the caller unchanged.
        /// </summary>
        public Boolean Delete(Int32 OFF_Id, Int32 SAA_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementDeleteParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
            });
        }

        public DataSet GetAgreementStructure(Int32 OFF_Id, Int32 SAA_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySalariesAgreement/GetAgreementStructure/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementGetAgreementStructureParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
            });
        }

        /// <summary>
        /// Keyed by SAD_Id, the one lookup in this class whose key is neither OFF_Id alone nor an
        /// SAA_, SAP_ or SAC_ id.
        /// </summary>
        public DataSet GetSalaryDetailTimes(Int32 OFF_Id, Int32 SAD_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySalariesAgreement/GetSalaryDetailTimes/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementGetSalaryDetailTimesParameter()
            {
                OFF_Id = OFF_Id,
                SAD_Id = SAD_Id,
            });
        }

        /// <summary>
        /// SearchMode is placed into the parameter object as the Employee.EmployeeSearchModes value
        /// given. SearchText is not trimmed or checked, so an empty or null string is sent
        /// unchanged.
        /// </summary>
        public DataSet SearchEmployees(Int32 OFF_Id, Int32 SAA_Id, String SearchText, Employee.EmployeeSearchModes SearchMode, Boolean ShowInactive)
        {
            return _callerBase.RestCall<DataSet>("/EconomySalariesAgreement/SearchEmployees/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSearchEmployeesParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
                SearchText = SearchText,
                SearchMode = SearchMode,
                ShowInactive = ShowInactive,
            });
        }

        /// <summary>
        /// Connected, true or false, is the state sent for the EMP_Id and SAA_Id pair; one path
        /// handles both values.
        /// </summary>
        public Boolean SaveEmployeesConnected(Int32 OFF_Id, Int32 SAA_Id, Int32 EMP_Id, Boolean Connected)
        {
            return _callerBase.RestCall<Boolean>("/EconomySalariesAgreement/SaveEmployeesConnected/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementSaveEmployeesConnectedParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
                EMP_Id = EMP_Id,
                Connected = Connected,
            });
        }

        /// <summary>
        /// Returns the DataSet for one SAA_Id. SearchEmployees, by contrast, also sends search
        /// text, a mode and ShowInactive.
        /// </summary>
        public DataSet GetAgreementEmployees(Int32 OFF_Id, Int32 SAA_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySalariesAgreement/GetAgreementEmployees/", new Cyritia.Main.Api.Model.Parameters.Economy.Salaries.AgreementGetAgreementEmployeesParameter()
            {
                OFF_Id = OFF_Id,
                SAA_Id = SAA_Id,
            });
        }
    }
}
