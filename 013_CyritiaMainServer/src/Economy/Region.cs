/*
 * Gives an editor access to regions: it runs stored procedures through IDatabaseAccess, scopes
 * every call by OFF_Id and loads the rows into ModRegion models. Regions also carry accounting
 * rules. GetSingle fills them from the same result set through
 * AccountingScheme.LoadFirstAccountingRules. Save first stores the region, then stamps each rule
 * with the returned region id, and only then hands the group to an AccountingScheme built from the
 * same logger and database access. GetAllForExcelExport returns the raw DataSet without mapping it
 * to models.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using ModRegion = Cyritia.Main.Model.Region;

namespace Cyritia.Main.Server.Economy;

public class Region(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess) : IEditorDataAccess, IRegion, IDatabaseAccesssProperty
{
    /// <summary>
    /// Built here, not injected, from the constructor's logger and database access, so rule saves
    /// go through the same database access as the region itself.
    /// </summary>
    protected readonly IAccountingScheme _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Read)]
    public ModRegion GetNew(int OFF_Id)
    {
        return new ModRegion() { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Edit)]
    public bool SetActive(int OFF_Id, int REG_Id, bool REG_Active)
    {
        // The region is identified by both OFF_Id and REG_Id, and the bool result comes straight
        // from ExecuteNonQuery.
        return _databaseAccess.ExecuteNonQuery("k2_reg_set_active", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", REG_Id,
                "REG_Active", REG_Active, });
    }

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int REG_Id)
    {
        // A region may be deleted only when the converted scalar is 0; any other value blocks it.
        int i = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_reg_check_delete", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", REG_Id,}));
        return i == 0;
    }

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int REG_Id)
    {
        // Does not call CheckDelete; a caller that wants the check runs it first.
        return _databaseAccess.ExecuteNonQuery("k2_reg_delete", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", REG_Id,} );
    }

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int REG_Id, bool up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Read)]
    public List<ModRegion> Search(int OFF_Id, bool activeOnly)
    {
        // activeOnly goes to the procedure as ActiveOnly; this method filters nothing itself.
        var ds = _databaseAccess.ExecuteDataSet("k2_reg_get_all",
            ["OFF_Id", OFF_Id, "ActiveOnly", activeOnly]);
        return FillModelList(ds);
    }

    private static List<ModRegion> FillModelList(System.Data.DataSet ds)
    {
        var mod_list = new List<ModRegion>();
        // Reads the first table only and keeps row order; no rows means an empty list.
        foreach (var dr in ds.Tables[0].Rows.OfType<System.Data.DataRow>())
        {
            ModRegion m = new();
            m.LoadAsSearchResult(dr);
            mod_list.Add(m);
        }
        return mod_list;
    }

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Read)]
    public ModRegion GetSingle(int OFF_Id, int REG_Id)
    {
        // The procedure runs for every id, because the accounting rules below are read from its
        // result even when REG_Id is 0.
        var ds = _databaseAccess.ExecuteDataSet("k2_reg_get_single", ["OFF_Id", OFF_Id, "REG_Id", REG_Id]);
        ModRegion mod = new();
        // REG_Id 0 gives a blank region with just OFF_Id; a nonzero id needs at least one row in
        // the first table, or Rows[0] throws.
        if (REG_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        // The rules come from the same DataSet as the region row, not from a separate query, and
        // the call goes to AccountingScheme's static member rather than to _accountingScheme.
        mod.AccountingRules = AccountingScheme.LoadFirstAccountingRules(
            OFF_Id,
            ds,
            1);
        return mod;
    }

    /// <summary>
    /// Read access is declared on five access objects here instead of RegionGeneral.
    /// </summary>
    [MethodAccess(AOB_AccessObject.RegionsAll, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.RegionConsignors, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.CompaniesAll, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.VehicleFleet, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.TransportOrders, ACL_AccessLevel.Read)]
    public DataSet GetAllForExcelExport(int OFF_Id)
    {

        // The DataSet is returned exactly as the procedure produced it.
        return _databaseAccess.ExecuteDataSet("k2_reg_get_all_for_excel_export", [
            "OFF_Id", OFF_Id]);
    }

    [MethodAccess(AOB_AccessObject.RegionGeneral, ACL_AccessLevel.Edit)]
    [ReferenceIdValue()]
    public void Save(ModRegion mod)
    {
        // The returned id replaces REG_Id so the accounting rules below get the new id after an
        // insert.
        mod.REG_Id = (int)_databaseAccess.ExecuteScalar("k2_reg_save", [
            "OFF_Id", mod.OFF_Id,
            "REG_Id", mod.REG_Id,
           "REG_COU_Id_Invoice", mod.REG_COU_Id_Invoice,
           "REG_IMG_Id_Small", mod.REG_IMG_Id_Small,
           "REG_IMG_Id_Large", mod.REG_IMG_Id_Large,
           "REG_Name", mod.REG_Name,
           "REG_Code", mod.REG_Code,
           "REG_Descr", mod.REG_Descr,
           "REG_NameInv", mod.REG_NameInv,
           "REG_OrgNo", mod.REG_OrgNo,
           "REG_BoardLocation", mod.REG_BoardLocation,
           "REG_EmailAddress", mod.REG_EmailAddress,
           "REG_PhoneNo", mod.REG_PhoneNo,
           "REG_FaxNo", mod.REG_FaxNo,
           "REG_AccountNoBG", mod.REG_AccountNoBG,
           "REG_AccountNoPG", mod.REG_AccountNoPG,
           "REG_VATNumber", mod.REG_VATNumber,
           "REG_OVTNumber", mod.REG_OVTNumber,
           "REG_IBAN", mod.REG_IBAN,
           "REG_BIC", mod.REG_BIC,
           "REG_AddrLine1Inv", mod.REG_AddrLine1Inv,
           "REG_AddrLine2Inv", mod.REG_AddrLine2Inv,
           "REG_AddrLine3Inv", mod.REG_AddrLine3Inv,
           "REG_CompanyInv", mod.REG_CompanyInv,
           "REG_StreetInv", mod.REG_StreetInv,
           "REG_StreetNoInv", mod.REG_StreetNoInv,
           "REG_CityInv", mod.REG_CityInv,
           "REG_ZipCodeInv", mod.REG_ZipCodeInv,
           "REG_RemarkTimeInv", mod.REG_RemarkTimeInv,
           "REG_InvText", mod.REG_InvText,
           "REG_InvoiceReference", mod.REG_InvoiceReference,
           "REG_ContactPhoneInv", mod.REG_ContactPhoneInv,
           "REG_ContactFaxInv", mod.REG_ContactFaxInv,
           "REG_ContactEmailInv", mod.REG_ContactEmailInv,
           "REG_ContactUrlInv", mod.REG_ContactUrlInv,
           "REG_BankDetailsInv", mod.REG_BankDetailsInv,
           "REG_OfficeDetailsInv", mod.REG_OfficeDetailsInv,
           "REG_ServiceTimeFirstStopSeconds", mod.REG_ServiceTimeFirstStopSeconds,
           "REG_ServiceTimeAdditionalStopSeconds", mod.REG_ServiceTimeAdditionalStopSeconds
            ]);
        // For each rule from AllNotNull, an OFF_Id of 0 takes the region's OFF_Id, and ACR_REG_Id
        // is set to the saved REG_Id; a new region saved as 42 links every such rule to 42.
        foreach (var m in mod.AccountingRules.AllNotNull)
        {
            if (m.OFF_Id == 0) m.OFF_Id = mod.OFF_Id;
            m.ACR_REG_Id = mod.REG_Id;
        }
        // The whole group is saved with PAE_PriceAccountingType.Region, and it must run after the
        // stamping above, or new rules would lack the region id.
        _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.Region, mod.AccountingRules);
    }
}
