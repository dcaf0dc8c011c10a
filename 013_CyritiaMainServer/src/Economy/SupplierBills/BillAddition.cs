/*
 * Wraps the stored procedures for supplier bill additions behind the IDatabaseAccess passed to the
 * constructor. Search and GetSingle run a query and map its rows onto SupplierBillAddition models.
 * Save and Delete send name and value pairs and return the data layer's result, and CheckDelete
 * asks a separate procedure whether a delete is allowed. GetNew builds a model in memory without
 * touching the database. Each public method carries a MethodAccess tag for SupplierAccountBills at
 * the level it needs: Read, Full or Delete.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.SupplierBills;

/// <summary>
/// Behavior-Klasse für SupplierBillAdditions
/// </summary>
public class BillAddition(IDatabaseAccess databaseAccess) : IBillAddition, IDatabaseAccesssProperty
{
    #region IDatabaseAccesssProperty Members

    /// <summary>
    /// This is the only state. Every method reads it, and being readonly it is never reassigned
    /// after construction.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #endregion

    #region Liest alles SupplierBillAdditions

    [MethodAccess(AOB_AccessObject.SupplierAccountBills, ACL_AccessLevel.Read)]
    public List<SupplierBillAddition> Search(int OFF_Id, int SBI_Id)
    {
        // Both the office id and the parent bill id go to the procedure, and only the first table
        // of the returned set is read.
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_sba_get_all", "OFF_Id", OFF_Id, "SBI_Id", SBI_Id);
        return FillModelList(dataSet);
    }

    private static List<SupplierBillAddition> FillModelList(DataSet ds)
    {
        List<SupplierBillAddition> lst = new();
        // An empty first table gives an empty list, not null.
        foreach (DataRow dataRow in ds.Tables[0].Rows)
        {
            SupplierBillAddition mod = new();
            mod.LoadAsSearchResult(dataRow);
            lst.Add(mod);
        }
        return lst;
    }

    #endregion
    #region Lädt genau eine SupplierBillAddition

    [MethodAccess(AOB_AccessObject.SupplierAccountBills, ACL_AccessLevel.Read)]
    public SupplierBillAddition GetSingle(int OFF_Id, int SBA_Id)
    {
        DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_sba_get_single", "OFF_Id", OFF_Id, "SBA_Id", SBA_Id);
        SupplierBillAddition mod = new();
        // This needs at least one row in the first table. With none, Rows[0] throws
        // IndexOutOfRangeException instead of returning an empty model.
        mod.Load(dataSet.Tables[0].Rows[0]);
        return mod;
    }

    #endregion
    #region Speichert den Datensatz

    [MethodAccess(AOB_AccessObject.SupplierAccountBills, ACL_AccessLevel.Full)]
    public int Save(int OFF_Id, int SBA_Id, int SBI_Id, int BAT_Id, int REG_Id, int CUR_Id, int EMP_Id, int VHC_Id, decimal SBA_Value, string SBA_Descr)
    {
        // REG, CUR, EMP and VHC ids go through NullIfZeroOrEmpty, while OFF, SBA, SBI and BAT ids
        // and the value and description are passed as given. The scalar, run through
        // CheckForNullInteger, becomes the return value.
        return _databaseAccess.ExecuteScalar("k2_sba_save", "OFF_Id", OFF_Id, "SBA_Id", SBA_Id, "SBI_Id", SBI_Id, "BAT_Id", BAT_Id, "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id), "CUR_Id", _databaseAccess.NullIfZeroOrEmpty(CUR_Id),
            "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id), "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id), "SBA_Value", SBA_Value, "SBA_Descr", SBA_Descr).CheckForNullInteger();
    }

    #endregion
    #region Überprüft ob der Datensatz gelöscht werden kann

    [MethodAccess(AOB_AccessObject.SupplierAccountBills, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SBA_Id)
    {
        // The procedure's answer is inverted, so this returns true only when its scalar reads as
        // false after CheckForNullBool.
        return !_databaseAccess.ExecuteScalar("k2_sba_check_delete", "OFF_Id", OFF_Id, "SBA_Id", SBA_Id).CheckForNullBool();
    }

    #endregion
    #region Löscht den Datensatz

    [MethodAccess(AOB_AccessObject.SupplierAccountBills, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SBA_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_sba_delete", "OFF_Id", OFF_Id, "SBA_Id", SBA_Id);
    }

    #endregion
    #region Erstellt ein neues Objekt

    [MethodAccess(AOB_AccessObject.SupplierAccountBills, ACL_AccessLevel.Read)]
    public SupplierBillAddition GetNew(int OFF_Id, int SBI_Id, int SUP_Id)
    {
        // Only the office, bill and supplier ids are set. Nothing is read from or written to the
        // database.
        return new SupplierBillAddition { OFF_Id = OFF_Id, SBA_SBI_Id = SBI_Id, SBA_SUP_Id = SUP_Id };
    }
    #endregion
}
