/*
 * Serves the supplier register on the server. Each public method carries an access object and
 * level, turns its arguments into name/value pairs for one stored procedure through the injected
 * IDatabaseAccess, and either maps the returned rows into Model.Supplier objects or hands back the
 * raw DataSet. Search and the Excel export build flat lists, while GetSingle goes through
 * LoadDataSet, which joins a second result table of attachments onto the suppliers by id. Save
 * writes the supplier first and only then its changed attachments, because the attachments need
 * the id that the save procedure returns. Further groups link employees and vehicles to a supplier
 * and store a salted password hash.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Registers;

/// <summary>
/// Holds no state besides the database access object, so each call works only from its own
/// arguments and the database.
/// </summary>
public class Supplier(IDatabaseAccess databaseAccess) : IEditorDataAccess, ISupplier, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    /// <summary>
    /// Exposes the injected access object through IDatabaseAccesssProperty, so other code can reach
    /// the same database access this register uses.
    /// </summary>
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public Model.Supplier GetNew(int OFF_Id)
    {
        // Builds an unsaved supplier bound to the office without touching the database; SUP_Id
        // keeps its default value until Save assigns the id the procedure returns.
        var supplier = new Model.Supplier { OFF_Id = OFF_Id };

        return supplier;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public List<Model.Supplier> SetDefault(int OFF_Id, int SUP_Id)
    {
        return [];
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int SUP_Id, bool SUP_Active)
    {
        // The argument list alternates name and value, so each name must sit directly before its
        // value; the boolean from ExecuteNonQuery is returned as is.
        return _databaseAccess.ExecuteNonQuery("k2_sup_set_active", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SUP_Id,
               "SUP_Active", SUP_Active
           ]);
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SUP_Id)
    {
        // Deletion is allowed only when the check result, read as an integer, equals zero; any
        // other count, for example 2, yields false. Delete does not run this check itself.
        return _databaseAccess.ExecuteScalar("k2_sup_check_delete", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SUP_Id
           ]).CheckForNullInteger() == 0;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SUP_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_sup_delete", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SUP_Id
           ]);
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int SUP_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public List<Model.Supplier> Search(int OFF_Id, bool activeOnly)
    {
        // The activeOnly flag is passed straight through as ActiveOnly, unlike the reference
        // register, which negates it.
        var ds = _databaseAccess.ExecuteDataSet("k2_sup_get_all", [
               "OFF_Id", OFF_Id,
               "ActiveOnly", activeOnly
           ]);

        return FillModelList(ds);
    }

    /// <summary>
    /// Loads each row through LoadAsSearchResult rather than the Load used by GetSingle and the
    /// export; only the first result table is read, and an empty table gives an empty list.
    /// </summary>
    private static List<Model.Supplier> FillModelList(DataSet ds)
    {
        List<Model.Supplier> ret = [];

        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            var mod = new Model.Supplier();
            mod.LoadAsSearchResult(dr);
            ret.Add(mod);
        }
        return ret;
    }

    #region Save & Get
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public Model.Supplier GetSingle(int OFF_Id, int SUP_Id)
    {
        // The procedure returns suppliers in its first table and their attachments in its second.
        var ds = _databaseAccess.ExecuteDataSet("k2_sup_get_single", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SUP_Id
           ]);

        // Indexing [0] does not fail on an unknown id, because LoadDataSet returns a blank
        // supplier for the office when no row comes back; with several rows only the first is
        // returned.
        return LoadDataSet(OFF_Id, ds)[0];
    }

    /// <summary>
    /// Builds full suppliers from a two-table result: suppliers come from the first table and
    /// attachments from the second, and the dictionary links them by supplier id.
    /// </summary>
    private static List<Model.Supplier> LoadDataSet(int OFF_Id, DataSet ds)
    {
        List<Model.Supplier> ret = [];
        // Maps SUP_Id to its supplier so attachment rows can be routed to their owner; Add throws
        // on a repeated SUP_Id, so the first table must hold each supplier once.
        Dictionary<int, Model.Supplier> suppliers = [];
        // With no supplier rows, a new supplier for the office is returned, and the attachment
        // table is not read at all.
        if (ds.Tables[0].Rows.Count == 0)
        {
            ret.Add(new Model.Supplier { OFF_Id = OFF_Id });
            suppliers.Add(0, ret[0]);
        }
        else
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var supplier = new Model.Supplier();
                supplier.Load(dr);
                ret.Add(supplier);
                suppliers.Add(supplier.SUP_Id, supplier);
            }

            // Each attachment row's REA_SUP_Id must match a SUP_Id from the first table, or the
            // dictionary lookup throws.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var registerAttachment = new Model.RegisterAttachment();
                registerAttachment.Load(dr);
                suppliers[registerAttachment.REA_SUP_Id].RegisterAttachments.Add(registerAttachment);
            }
        }

        return ret;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.Supplier mod)
    {
        // The save procedure returns the supplier's id, which is written back to mod so the caller
        // sees the id of a newly inserted supplier. The cast requires the scalar to be a boxed int
        // and throws on null.
        mod.SUP_Id = (int)_databaseAccess.ExecuteScalar("k2_sup_save", [
               "OFF_Id", mod.OFF_Id,
               "SUP_Id", mod.SUP_Id,
               "SUP_COU_Id", mod.SUP_COU_Id,
               "SUP_IPC_Id", mod.SUP_IPC_Id,
               "SUP_RPA_Id", mod.SUP_RPA_Id,
               "SUP_RPS_Id", mod.SUP_RPS_Id,
               "SUP_SII_Id", mod.SUP_SII_Id,
               "SUP_FEG_Id", mod.SUP_FEG_Id,
               "SUP_CEG_Id", mod.SUP_CEG_Id,
               "SUP_IOS_Id", mod.SUP_IOS_Id,
               "SUP_SCS_Id", mod.SUP_SCS_Id,
               "SUP_REP_Id_SupplierBill", mod.SUP_REP_Id_SupplierBill,
               "SUP_CUR_Id", mod.SUP_CUR_Id,
               "SUP_SendsInvoice", mod.SUP_SendsInvoice,
               "SUP_NoFuelExtra", mod.SUP_NoFuelExtra,
               "SUP_NoCurrencyExtra", mod.SUP_NoCurrencyExtra,
               "SUP_CreateAutomaticCostPriceItems", mod.SUP_CreateAutomaticCostPriceItems,
               "SUP_Code", mod.SUP_Code,
               "SUP_LedgerNumber", mod.SUP_LedgerNumber,
               "SUP_Name", mod.SUP_Name,
               "SUP_Descr", mod.SUP_Descr,
               "SUP_OrganizationNumber", mod.SUP_OrganizationNumber,
               "SUP_VatNumber", mod.SUP_VatNumber,
               "SUP_TaxRegistrationEndDate", mod.SUP_TaxRegistrationEndDate,
               "SUP_BankAccountNumber", mod.SUP_BankAccountNumber,
               "SUP_AccountNoBG", mod.SUP_AccountNoBG,
               "SUP_AccountNoPG", mod.SUP_AccountNoPG,
               "SUP_IBAN", mod.SUP_IBAN,
               "SUP_BIC", mod.SUP_BIC,
               "SUP_AddrLine1", mod.SUP_AddrLine1,
               "SUP_AddrLine2", mod.SUP_AddrLine2,
               "SUP_AddrLine3", mod.SUP_AddrLine3,
               "SUP_Company", mod.SUP_Company,
               "SUP_Street", mod.SUP_Street,
               "SUP_StreetNo", mod.SUP_StreetNo,
               "SUP_ZipCode", mod.SUP_ZipCode,
               "SUP_City", mod.SUP_City,
               "SUP_State", mod.SUP_State,
               "SUP_Reference", mod.SUP_Reference,
               "SUP_Phone1", mod.SUP_Phone1,
               "SUP_Phone2", mod.SUP_Phone2,
               "SUP_FaxNo", mod.SUP_FaxNo,
               "SUP_EmailAddress", mod.SUP_EmailAddress,
               "SUP_EmailAddressSupplierBill", mod.SUP_EmailAddressSupplierBill,
               "SUP_Username", mod.SUP_Username,
               "SUP_AccountPayables", mod.SUP_AccountPayables,
               "SUP_VATAccountNo", mod.SUP_VATAccountNo,
               "SUP_WithholdVAT", mod.SUP_WithholdVAT,
               "SUP_ExternalUpdateLogTime", mod.SUP_ExternalUpdateLogTime,
               "SUP_StartingDate", mod.SUP_StartingDate
           ]);

        // Attachments are saved only when at least one has a save action other than Nothing, so an
        // unchanged list costs no extra call.
        if (mod.RegisterAttachments.Any(x => x.SaveAction != ModelBase.SaveActions.Nothing))
        {
            var registerAttachment = new RegisterAttachment(_databaseAccess);
            // Every attachment is stamped with the id just returned, which is why this step
            // follows the supplier save. For example, a new supplier saved as 57 gets REA_SUP_Id
            // 57 on all of its attachments before they are written.
            mod.RegisterAttachments.ForEach(x => x.REA_SUP_Id = mod.SUP_Id);
            registerAttachment.Save(mod.RegisterAttachments);
        }
    }
    #endregion

    /// <summary>
    /// För export till Excel<br/>
    /// (Lägger inte in levs ex-data och bilagor i de olika suppliers som då blir flera)
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public List<Model.Supplier> GetAllForExcelExport(int OFF_Id)
    {
        // A null SUP_Id makes the same procedure return every supplier of the office. Each row
        // becomes its own supplier without attachments, so repeated suppliers are kept, and an
        // office with no suppliers gives an empty list.
        var ds = _databaseAccess.ExecuteDataSet("k2_sup_get_single", [
               "OFF_Id", OFF_Id,
               "SUP_Id", null
           ]);
        List<Model.Supplier> ret = [];
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            var supplier = new Model.Supplier();
            supplier.Load(dr);
            ret.Add(supplier);
        }
        return ret;
    }


    /// <summary>
    /// Spara man nytt supplier så vill vi kolla att lororeteringsnumret inte redan finns för annan leverantör<br/>
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SUP_Id"></param>
    /// <param name="SUP_Code"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public bool CheckSupplierCodeInUse(int OFF_Id, int SUP_Id, string SUP_Code)
    {
        // The supplier id and code are both sent to the counting procedure.
        var ret = _databaseAccess.ExecuteScalar("k2_sup_count_suppliercodes", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SUP_Id,
               "SUP_Code", SUP_Code
           ]);

        // A null result or an empty code gives false before the count is examined, so an empty
        // code is never reported as in use. Otherwise a count of 1 gives true and a count of 0
        // gives false.
        if (ret == null || SUP_Code == "")
        {
            // Leverantörsnumret finns inte, tillåt
            return false;
        }
        else if (ret.CheckForNullInteger() > 0)
        {
            // Rens ursprungligt p gu var upptaget
            return true;
        }
        return false;
    }

    #region Employees Connected to Supplier

    /// <summary>
    /// En rad med data mellon supplier och emp hämtas
    /// Används via "AddNewEmployeeConnectedToSuppler"-formuläret för att kolla om en förare redan är ansluten till supplier
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SUP_Id"></param>
    /// <param name="SearchText"></param>
    /// <param name="SearchMode"></param>
    /// <param name="ShowInactive"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public DataSet GetAllEmployees(int OFF_Id, int SUP_Id, string SearchText, Model.Registers.Employees.Employee.EmployeeSearchModes SearchMode, bool ShowInactive)
    {
        // Translates the search mode into the keyword the procedure expects, for example LastName
        // becomes "LASTNAME"; a value not listed leaves searchMode null, and null is what gets
        // sent as SearchMode.
        string? searchMode = null;

        switch (SearchMode)
        {
            case Model.Registers.Employees.Employee.EmployeeSearchModes.CallNumber:
                searchMode = "CALLNO";
                break;
            case Model.Registers.Employees.Employee.EmployeeSearchModes.EmployeeNo:
                searchMode = "EMPNO";
                break;
            case Model.Registers.Employees.Employee.EmployeeSearchModes.FirstName:
                searchMode = "FIRSTNAME";
                break;
            case Model.Registers.Employees.Employee.EmployeeSearchModes.LastName:
                searchMode = "LASTNAME";
                break;
            case Model.Registers.Employees.Employee.EmployeeSearchModes.PersonalNumber:
                searchMode = "PERSONALNO";
                break;
            case Model.Registers.Employees.Employee.EmployeeSearchModes.All:
                searchMode = "ALL";
                break;
        }

        // The DataSet is returned unmapped, so callers read its columns directly.
        return _databaseAccess.ExecuteDataSet("k2_sup_get_all_employees", [
            "OFF_Id", OFF_Id,
            "SearchText", SearchText,
            "SearchMode", searchMode,
            "ShowInactive", ShowInactive,
            "SUP_Id", SUP_Id
        ]);
    }

    /// <summary>
    /// (Ansluter) Spara en anknytningen mellan en förare (emp) och supplier (SUP)<br/>
    /// Används via "AddNewEmployeeConnectedToSuppler"-formuläret
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SUP_Id"></param>
    /// <param name="EMP_Id"></param>
    /// <param name="Connected"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Write)]
    public bool SaveEmployeesConnected(int OFF_Id, int SUP_Id, int EMP_Id, bool Connected)
    {
        // One procedure handles both values of Connected for the given employee and supplier, and
        // its boolean result is returned as is.
        return _databaseAccess.ExecuteNonQuery("k2_sup_save_employee_connected", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SUP_Id,
               "EMP_Id", EMP_Id,
               "Connected", Connected
           ]);
    }

    /// <summary>
    /// Hämta alla förare som ansluten till just supplier<br/>Se Supplier-formuläret, marka förare för att ansluta dem till supplier
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SUP_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public DataSet GetAllEmployeesForSupplier(int OFF_Id, int SUP_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_sup_get_all_employees_for_supplier", [
            "OFF_Id", OFF_Id,
            "SUP_Id", SUP_Id
        ]);
    }

    #endregion

    #region Vehicles Connected to Supplier

    /// <summary>
    /// En rad med data mellon supplier och vehicle hämtas
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SUP_Id"></param>
    /// <param name="SearchText"></param>
    /// <param name="SearchMode"></param>
    /// <param name="ShowInactive"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public DataSet GetAllVehicles(int OFF_Id, int SUP_Id, string SearchText, Model.Registers.Vehicle.VehicleSearchTypes SearchMode, bool ShowInactive)
    {
        // Uses the same mapping pattern as for employees, for example RegNo becomes "REGNO"; this
        // enum has no All case here, so any unlisted value sends null.
        string? searchMode = null;

        switch (SearchMode)
        {
            case Model.Registers.Vehicle.VehicleSearchTypes.Name:
                searchMode = "NAME";
                break;
            case Model.Registers.Vehicle.VehicleSearchTypes.Number:
                searchMode = "NUMBER";
                break;
            case Model.Registers.Vehicle.VehicleSearchTypes.Brand:
                searchMode = "BRAND";
                break;
            case Model.Registers.Vehicle.VehicleSearchTypes.Model:
                searchMode = "MODEL";
                break;
            case Model.Registers.Vehicle.VehicleSearchTypes.RegNo:
                searchMode = "REGNO";
                break;
        }

        return _databaseAccess.ExecuteDataSet("k2_sup_get_all_Vehicles", [
            "OFF_Id", OFF_Id,
            "SearchText", SearchText,
            "SearchMode", searchMode,
            "ShowInactive", ShowInactive,
            "SUP_Id", SUP_Id
        ]);
    }

    /// <summary>
    /// (Ansluter) <br/>
    /// Spara en anknytningen mellan en fordon (VHC) och supplier (SUP)<br/>
    /// Används via "AddNewVehicleConnectedToSuppler"-formuläret
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SUP_Id"></param>
    /// <param name="VHC_Id"></param>
    /// <param name="Connected"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Write)]
    public bool SaveVehiclesConnected(int OFF_Id, int SUP_Id, int VHC_Id, bool Connected)
    {
        // One procedure handles both values of Connected for the given vehicle and supplier.
        return _databaseAccess.ExecuteNonQuery("k2_sup_save_vehicle_connected", [
               "OFF_Id", OFF_Id,
               "SUP_Id", SUP_Id,
               "VHC_Id", VHC_Id,
               "Connected", Connected
           ]);
    }

    /// <summary>
    /// Hämta alla fordon som ansluten till just supplier<br/>Se Supplier-formuläret, marka förare för att ansluta dem till supplier
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SUP_Id"></param>
    /// <returns></returns>
    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Read)]
    public DataSet GetAllVehiclesForSupplier(int OFF_Id, int SUP_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_sup_get_all_vehicles_for_supplier", [
            "OFF_Id", OFF_Id,
            "SUP_Id", SUP_Id
        ]);
    }
    #endregion

    /// <summary>
    /// This method is checked against the Login access object rather than CLIENT_SUPPLIER, unlike
    /// every other method in this class; the result is returned unmapped.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Login, ACL_AccessLevel.Read)]
    public DataSet GetSupplierLookUpForImportService(int OFF_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_sup_get_all_for_supplier_import_service", [
            "OFF_Id", OFF_Id
        ]);

        return ds;
    }

    [MethodAccess(AOB_AccessObject.CLIENT_SUPPLIER, ACL_AccessLevel.Write)]
    public bool UpdatePassword(int OFF_Id, int SUP_Id, string newPassword)
    {
        // A new parameter object is made for each call. The same object is passed to the hash and
        // then read for its algorithm identifier, iteration count and salt, so the stored values
        // are the ones the hash was made with.
        HashCreationParameters hashPars = new();
        string saltedHash = Encryption.HashString(newPassword, hashPars);

        // Only the hash and its parameters go to the database, never the plain password; the
        // method returns true without looking at the procedure's result.
        _databaseAccess.ExecuteNonQuery("k2_sup_update_password", [
            "OFF_Id", OFF_Id,
            "SUP_Id", SUP_Id,
            "NewPassword", saltedHash,
            "HashAlgorithmName", hashPars.GetAlgorithmOid(),
            "HashIterations", hashPars.Iterations,
            "Salt", hashPars.Salt
        ]);

        return true;
    }
}
