/*
 * Reads and writes the employee register for an office through stored procedures. A single
 * multi-table result set is assembled into Model.Employee objects together with their active
 * devices, routing attributes, attachments and accounting rules. Save writes the employee row
 * first and stores the returned id on the model. It then stamps that id onto every child
 * collection before writing working sessions, devices, routing attributes, attachments and
 * accounting rules in that order. Password changes hash the plain text and store the hashing
 * parameters alongside the hash.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class Employee : IEditorDataAccess, IDatabaseAccesssProperty, IEmployee
{
    /// <summary>
    /// Built in the constructor from the same logger and database access rather than passed in. It
    /// is used only by Save to write the accounting rule group.
    /// </summary>
    protected readonly IAccountingScheme _accountingScheme;
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public Employee(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
        _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public Model.Employee GetNew(int OFF_Id)
    {
        // No database call is made here. The new employee carries only its office id.
        Model.Employee mod = new Model.Employee { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int EMP_Id, bool EMP_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_emp_set_active",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id,
            "EMP_Active", EMP_Active);
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int EMP_Id)
    {
        object foundValue = _databaseAccess.ExecuteScalar("k2_emp_check_delete",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id);

        // The count-like scalar is converted by Util.CheckForNullInteger. Deletion is allowed only
        // when that conversion gives 0.
        return Util.CheckForNullInteger(foundValue) == 0;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int EMP_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_emp_delete",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id);
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int EMP_Id, bool Up)
    {
        // Employees have no manual ordering here. Both reorder requests report false without
        // touching the database.
        return false;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public List<Model.Employee> Search(int OFF_Id, bool activeOnly)
    {
        // The result is a flat list built from the first result table only, without child
        // collections.
        DataSet resultSet =
            _databaseAccess.ExecuteDataSet(
                "k2_emp_get_all",
                "OFF_Id", OFF_Id, "activeOnly", activeOnly);

        return FillModelList(resultSet);
    }

    private static List<Model.Employee> FillModelList(DataSet ds)
    {
        List<Model.Employee> modCollection = [];

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.Employee mod = new();
            mod.LoadAsSearchResult(row);

            modCollection.Add(mod);
        }

        return modCollection;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public Model.Employee GetSingle(int OFF_Id, int EMP_Id)
    {
        DataSet resultSet =
            _databaseAccess.ExecuteDataSet(
                "k2_emp_get_single",
                "OFF_Id", OFF_Id, "EMP_Id", EMP_Id);

        // LoadDataSet always returns at least one element. When no row matches, the list holds a
        // blank employee for the office, so index 0 is always present.
        List<Model.Employee> modCollection = LoadDataSet(OFF_Id, resultSet);

        return modCollection[0];
    }

    private static List<Model.Employee> LoadDataSet(int OFF_Id, DataSet ds)
    {
        List<Model.Employee> modCollection = [];

        //  --------------------
        //  Employee

        Dictionary<int, Model.Employee> modDict = [];

        // With no employee rows, a placeholder is registered under key 0, so child rows whose
        // employee id is 0 attach to it.
        if (ds.Tables[0].Rows.Count == 0)
        {
            modCollection.Add(new Model.Employee { OFF_Id = OFF_Id });
            modDict.Add(0, modCollection[0]);
        }
        else
        {
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Model.Employee mod = new();
                mod.Load(row);
                modCollection.Add(mod);
                // Dictionary.Add throws if the first table holds the same EMP_Id twice. The
                // dictionary is the only way child rows find their employee.
                modDict.Add(mod.EMP_Id, mod);
            }
        }

        //  --------------------
        //  Active device

        foreach (DataRow row in ds.Tables[1].Rows)
        {
            ActiveDevice mod = new();
            mod.Load(row);

            Model.Employee? remod;
            // Device rows whose ACD_EMP_Id matches no loaded employee are dropped without error.
            // The same holds for the routing attribute and attachment loops below.
            if (modDict.TryGetValue(mod.ACD_EMP_Id, out remod))
                remod.ActiveDevices.Add(mod);
        }

        //  --------------------
        //  Secondary register: routing attribute

        foreach (DataRow row in ds.Tables[2].Rows)
        {
            RoutingAttribute mod = new();
            mod.Load(row);

            Model.Employee? remod;
            if (modDict.TryGetValue(mod.RAT_EMP_Id, out remod))
                remod.RoutingAttributes.Add(mod);
        }

        //  --------------------
        //  Secondary register: attachment

        foreach (DataRow row in ds.Tables[3].Rows)
        {
            Model.RegisterAttachment mod = new();
            mod.Load(row);

            Model.Employee? remod;
            if (modDict.TryGetValue(mod.REA_EMP_Id, out remod))
                remod.RegisterAttachments.Add(mod);
        }

        // Tables 0 to 3 are consumed above. The same dataset is handed to LoadAccountingRules
        // together with the value 4.
        List<AccountingRuleGroup> allAccountingRuleGroups = Economy.AccountingScheme.LoadAccountingRules(OFF_Id, ds, 4);

        foreach (AccountingRuleGroup accountingRuleGroup in allAccountingRuleGroups)
        {
            // A group belongs to the employee named by the first non-null rule with a nonzero
            // ACR_EMP_Id. For example, rules with ACR_EMP_Id 0 and 17 give 17. A group with no
            // such rule yields 0 and is skipped.
            int EMP_Id = accountingRuleGroup.AllNotNull.FirstOrDefault(a => a.ACR_EMP_Id != 0)?.ACR_EMP_Id ?? 0;

            if (EMP_Id != 0)
            {
                Model.Employee? remod;
                if (modDict.TryGetValue(EMP_Id, out remod))
                    remod.AccountingRules = accountingRuleGroup;
            }
        }

        // null => AccountingRuleGroup.GetNewEmpty()
        foreach (Model.Employee mod in modCollection)
        {
            // Employees without a matched group receive an empty group, so Save can read
            // AccountingRules.AllNotNull without a null check.
            mod.AccountingRules ??= AccountingRuleGroup.GetNewEmpty();
        }

        return modCollection;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.Employee mod)
    {
        // The employee row is written before any child rows. The id the procedure returns replaces
        // mod.EMP_Id, and every child save below uses it, including for a new employee that
        // arrived with id 0. EMP_COU_Id is passed as is, while most other foreign keys go through
        // NullIfZeroOrEmpty.
        mod.EMP_Id = (int)_databaseAccess.ExecuteScalar(
            "k2_emp_save",
            "OFF_Id", mod.OFF_Id,
            "EMP_Id", mod.EMP_Id,
            "EMP_BAN_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_BAN_Id),
            "EMP_SAA_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_SAA_Id),
            "EMP_SUP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_SUP_Id),
            "EMP_COU_Id", mod.EMP_COU_Id,
            "EMP_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_HUB_Id),
            "EMP_CCP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_CCP_Id),
            "EMP_RPA_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_RPA_Id),
            "EMP_RPS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_RPS_Id),
            "EMP_SII_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_SII_Id),
            "EMP_REG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_REG_Id),
            "EMP_FEG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_FEG_Id),
            "EMP_CEG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_CEG_Id),
            "EMP_IOS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EMP_IOS_Id),
            "EMP_STS_Id_WarnIfOtherResourceOnOutScan", mod.EMP_STS_Id_WarnIfOtherResourceOnOutScan,
            "EMP_STS_Id_WarnIfOtherResourceOnPickupScan", mod.EMP_STS_Id_WarnIfOtherResourceOnPickupScan,
            "EMP_STS_Id_BlockIfOtherResourceOnOutScan", mod.EMP_STS_Id_BlockIfOtherResourceOnOutScan,
            "EMP_STS_Id_BlockIfOtherResourceOnPickupScan", mod.EMP_STS_Id_BlockIfOtherResourceOnPickupScan,
            "EMP_Driver", mod.EMP_Driver,
            "EMP_NoFuelExtra", mod.EMP_NoFuelExtra,
            "EMP_NoCurrencyExtra", mod.EMP_NoCurrencyExtra,
            "EMP_AllowToRecalculateETAAutomatically", mod.EMP_AllowToRecalculateETAAutomatically,
            "EMP_AllowToRecalculateRouteAutomatically", mod.EMP_AllowToRecalculateRouteAutomatically,
            "EMP_EmpNo", mod.EMP_EmpNo,
            "EMP_FirstName", mod.EMP_FirstName,
            "EMP_LastName", mod.EMP_LastName,
            "EMP_PersonalNo", mod.EMP_PersonalNo,
            "EMP_AddrLine1", mod.EMP_AddrLine1,
            "EMP_AddrLine2", mod.EMP_AddrLine2,
            "EMP_AddrLine3", mod.EMP_AddrLine3,
            "EMP_Company", mod.EMP_Company,
            "EMP_Street", mod.EMP_Street,
            "EMP_StreetNo", mod.EMP_StreetNo,
            "EMP_CallNo", mod.EMP_CallNo,
            "EMP_ZipCode", mod.EMP_ZipCode,
            "EMP_City", mod.EMP_City,
            "EMP_State", mod.EMP_State,
            "EMP_Phone1", mod.EMP_Phone1,
            "EMP_Phone2", mod.EMP_Phone2,
            "EMP_PhoneMobile", mod.EMP_PhoneMobile,
            "EMP_EmailAddress", mod.EMP_EmailAddress,
            "EMP_BankAccountNo", mod.EMP_BankAccountNo,
            "EMP_EmployedDate", mod.EMP_EmployedDate,
            "EMP_ResignDate", mod.EMP_ResignDate,
            "EMP_Salary", mod.EMP_Salary,
            "EMP_BonusCompensation", mod.EMP_BonusCompensation,
            "EMP_TaxAdjustment", mod.EMP_TaxAdjustment,
            "EMP_Text", mod.EMP_Text,
            "EMP_SMSPhoneNumber", mod.EMP_SMSPhoneNumber,
            "EMP_ServiceTimeFactor", mod.EMP_ServiceTimeFactor,
            "EMP_DrivingTimeFactor", mod.EMP_DrivingTimeFactor,
            "EMP_RoutingFallbackLocationLongitude", mod.EMP_RoutingFallbackLocationLongitude,
            "EMP_RoutingFallbackLocationLatitude", mod.EMP_RoutingFallbackLocationLatitude,
            "EMP_RoutingHomeLocationLongitude", mod.EMP_RoutingHomeLocationLongitude,
            "EMP_RoutingHomeLocationLatitude", mod.EMP_RoutingHomeLocationLatitude,
            "EMP_SkipApproval", mod.EMP_SkipApproval,
            "EMP_Username", mod.EMP_Username,
            "EMP_NeverWarnIfOtherResourceOnOutScan", mod.EMP_NeverWarnIfOtherResourceOnOutScan,
            "EMP_NeverWarnIfOtherResourceOnPickupScan", mod.EMP_NeverWarnIfOtherResourceOnPickupScan,
            "EMP_NeverBlockIfOtherResourceOnOutScan", mod.EMP_NeverBlockIfOtherResourceOnOutScan,
            "EMP_NeverBlockIfOtherResourceOnPickupScan", mod.EMP_NeverBlockIfOtherResourceOnPickupScan);

        //  --------------------
        //  Working session secondary register

        //  Fields: 'StartDate', 'EndDate' (as System.DateTime)
        //  are not used when SAVING changes
        //  because StartTime and EndTime (that are Strings) are used instead

        foreach (WorkingSession workingSession in mod.WorkingSessions)
        {
            // Sessions are stamped with the employee id and office before saving, so sessions
            // added to a new employee point at the id just returned.
            workingSession.WSE_EMP_Id = mod.EMP_Id;
            workingSession.WSE_EMP_OFF_Id = mod.OFF_Id;

            // Only Save and Delete actions touch the database. Any other SaveAction leaves the
            // session unchanged.
            switch (workingSession.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // The procedure gets OFF_Id from the session itself, while WSE_EMP_OFF_Id was
                    // just set to the employee's office. The returned scalar becomes the session's
                    // WSE_Id.
                    workingSession.WSE_Id = (int)_databaseAccess.ExecuteScalar(
                        "k2_emp_save_working_session",
                        "OFF_Id", workingSession.OFF_Id,
                        "WSE_Id", workingSession.WSE_Id,
                        "WSE_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(workingSession.WSE_VHC_Id),
                        "WSE_WOT_Id", workingSession.WSE_WOT_Id,
                        "WSE_EMP_OFF_Id", workingSession.WSE_EMP_OFF_Id,
                        "WSE_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(workingSession.WSE_EMP_Id),
                        "WSE_ADR_OFF_Id", workingSession.WSE_ADR_OFF_Id,
                        "WSE_ADR_Id", _databaseAccess.NullIfZeroOrEmpty(workingSession.WSE_ADR_Id),
                        "WSE_USR_Id", _databaseAccess.NullIfZeroOrEmpty(workingSession.WSE_USR_Id),
                        "WSE_StartTime", workingSession.WSE_StartTime,
                        "WSE_EndTime", workingSession.WSE_EndTime,
                        "WSE_StartLunch", workingSession.WSE_StartLunch,
                        "WSE_EndLunch", workingSession.WSE_EndLunch,
                        "WSE_KilometerStart", workingSession.WSE_KilometerStart,
                        "WSE_KilometerStop", workingSession.WSE_KilometerStop,
                        "WSE_Cost", workingSession.WSE_Cost,
                        "WSE_PhoneNumber", workingSession.WSE_PhoneNumber,
                        "WSE_Comment", workingSession.WSE_Comment,
                        "WSE_ApplicationSession", workingSession.WSE_ApplicationSession);
                    break;

                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery(
                        "k2_wse_delete",
                        "OFF_Id", workingSession.OFF_Id,
                        "WSE_Id", workingSession.WSE_Id);
                    // After deletion the session's id is reset to 0 in memory.
                    workingSession.WSE_Id = 0;
                    break;
            }
        }

        //  --------------------
        //  Active device secondary register

        foreach (ActiveDevice activeDevice in mod.ActiveDevices)
        {
            // Like working sessions, devices are stamped with the employee id so devices added to
            // a new employee point at the id just generated.
            activeDevice.ACD_EMP_Id = mod.EMP_Id;
            switch (activeDevice.SaveAction)
            {
                // The returned scalar becomes the device's ACD_Id. ACD_EMP_Id is never 0 at this
                // point unless the employee save itself returned 0.
                case ModelBase.SaveActions.Save:
                    activeDevice.ACD_Id = (int)_databaseAccess.ExecuteScalar(
                        "k2_acd_save",
                        "OFF_Id", activeDevice.OFF_Id,
                        "ACD_Id", activeDevice.ACD_Id,
                        "ACD_MOT_Id", activeDevice.ACD_MOT_Id,
                        "ACD_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(activeDevice.ACD_VHC_Id),
                        "ACD_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(activeDevice.ACD_EMP_Id),
                        "ACD_WSE_Id", _databaseAccess.NullIfZeroOrEmpty(activeDevice.ACD_WSE_Id),
                        "ACD_Address", activeDevice.ACD_Address,
                        "ACD_Address2", activeDevice.ACD_Address2,
                        "ACD_Active", activeDevice.ACD_Active);
                    break;

                case ModelBase.SaveActions.Delete:
                    // Unlike working sessions, a deleted device keeps its ACD_Id in memory.
                    _databaseAccess.ExecuteNonQuery(
                        "k2_acd_delete",
                        "OFF_Id", activeDevice.OFF_Id,
                        "ACD_Id", activeDevice.ACD_Id);
                    break;
            }
        }

        //  --------------------
        //  Secondary register: routing attribute

        RoutingAttributes attributes = new(_databaseAccess);

        // Each attribute gets the employee's office and id before the whole list is handed to
        // RoutingAttributes.Save in one call.
        foreach (RoutingAttribute attribute in mod.RoutingAttributes)
        {
            attribute.OFF_Id = mod.OFF_Id;
            attribute.RAT_EMP_Id = mod.EMP_Id;
        }

        attributes.Save(mod.RoutingAttributes);

        //  --------------------
        //  Secondary register: attachment (Default file)

        if (mod.RegisterAttachments.Any(x => x.SaveAction != ModelBase.SaveActions.Nothing))
        {
            RegisterAttachment defaultFile = new(_databaseAccess);
            mod.RegisterAttachments.ForEach(x => x.REA_EMP_Id = mod.EMP_Id);
            defaultFile.Save(mod.RegisterAttachments);
        }

        foreach (Model.AccountingRule accountingRule in mod.AccountingRules.AllNotNull)
        {
            // A rule keeps an office id it already has. The resource office and employee id,
            // however, are always overwritten with this employee's values.
            if (accountingRule.OFF_Id == 0)
                accountingRule.OFF_Id = mod.OFF_Id;

            accountingRule.ACR_OFF_Id_Resource = mod.OFF_Id;
            accountingRule.ACR_EMP_Id = mod.EMP_Id;
        }

        // The group is written with the Employee price accounting type, using the rules just
        // stamped above.
        _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.Employee, mod.AccountingRules);
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public int CheckCallNumberInUse(int OFF_Id, int EMP_Id, string EMP_CallNo)
    {
        // The procedure's scalar is returned as a number of matches. A null scalar gives 0.
        object? numberOfMatches = _databaseAccess.ExecuteScalar(
            "k2_emp_count_call_numbers",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id,
            "EMP_CallNo", EMP_CallNo);

        if (numberOfMatches == null)
            return 0;

        return Util.CheckForNullInteger(numberOfMatches);
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public bool CheckEmployeeNumberInUse(int OFF_Id, int EMP_Id, string EMP_EMPNo)
    {
        // Same pattern as the call number check, but the result is reduced to whether the count is
        // above 0.
        object? numberOfMatches = _databaseAccess.ExecuteScalar(
            "k2_emp_count_employee_numbers",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id,
            "EMP_EMPNo", EMP_EMPNo);

        if (numberOfMatches == null)
            return false;

        return Util.CheckForNullInteger(numberOfMatches) > 0;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public List<Model.Employee> GetAllForExcelExport(int OFF_Id)
    {
        // This reuses the single-employee procedure with a null EMP_Id and the same loader. When
        // the office has no employees, the list contains one blank employee rather than being
        // empty.
        DataSet resultSet =
            _databaseAccess.ExecuteDataSet(
                "k2_emp_get_single",
                "OFF_Id", OFF_Id,
                "EMP_Id", null);

        List<Model.Employee> modCollection = LoadDataSet(OFF_Id, resultSet);

        return modCollection;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public List<WorkingSession> GetWorkingSessions(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime StopDate)
    {
        DataSet resultSet =
            _databaseAccess.ExecuteDataSet(
                "k2_emp_get_employee_working_sessions",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id,
                "StartDate", StartDate,
                "StopDate", StopDate);

        List<WorkingSession> modCollection = [];

        // Each row of the first table becomes one session, in the order the procedure returns
        // them.
        foreach (DataRow row in resultSet.Tables[0].Rows)
        {
            WorkingSession mod = new();
            mod.Load(row);

            modCollection.Add(mod);
        }

        return modCollection;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id)
    {
        // The success value comes straight from ExecuteNonQuery, with the first and second session
        // ids passed in that order.
        return _databaseAccess.ExecuteNonQuery(
            "k2_wse_merge",
            "OFF_Id", OFF_Id,
            "WSE_Id_First", firstWSE_Id,
            "WSE_Id_Second", secondWSE_Id);
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool UpdatePassword(int OFF_Id, int EMP_Id, string newPassword)
    {
        // The legacy flag is left null, so the stored case-insensitivity flag becomes false.
        return InternalUpdatePassword(OFF_Id, EMP_Id, newPassword);
    }

    /// <param name="newPassword">plain password that will be hashed</param>
    private bool InternalUpdatePassword(int OFF_Id, int EMP_Id, string newPassword, bool? setPwdLegacyCaseInsensitive = null)
    {
        // A fresh HashCreationParameters is created for each call. Its algorithm OID, iteration
        // count and salt are stored next to the hash, so the hash can be reproduced from those
        // stored values.
        HashCreationParameters hashCreationParameters = new();
        string? pwdHash = Encryption.HashString(newPassword, hashCreationParameters);

        _databaseAccess.ExecuteNonQuery(
            "k2_emp_update_password",
            "OFF_Id", OFF_Id,
            "EMP_Id", EMP_Id,
            "NewPassword", pwdHash,
            "HashAlgorithmName", hashCreationParameters.GetAlgorithmOid(),
            "HashIterations", hashCreationParameters.Iterations,
            "Salt", hashCreationParameters.Salt,
            "EMP_IsPwdLegacyCaseInsensitive", setPwdLegacyCaseInsensitive ?? false);

        // True is returned regardless of what ExecuteNonQuery reports.
        return true;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Delete)]
    public bool UpdatePasswordWithLegacyCaseInsensitivity(int OFF_Id, int EMP_Id, string newPassword)
    {
        // The password is lower-cased with the current culture before hashing, and the stored
        // legacy flag is set to true. For example, "Secret1" is hashed as "secret1". This entry
        // point requires Delete access, not Write.
        return InternalUpdatePassword(OFF_Id, EMP_Id, newPassword.ToLower(), true);
    }
}
