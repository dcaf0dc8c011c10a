/*
 * Reads and saves delivery creation type records for one office through stored procedures, turning
 * returned rows into Model.DeliveryCreateType objects. Search and GetSingle read, and Save writes
 * the record back. The reorder, activate and delete members change nothing in the database.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Server.Registers;

public class DeliveryCreateType : IEditorDataAccess, IDatabaseAccesssProperty, IDeliveryCreateType
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    public DeliveryCreateType(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// The rows of the first result table become a list with one entry per row. An empty table
    /// gives an empty list.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public List<Model.DeliveryCreateType> Search(int OFF_Id, bool activeOnly)
    {
        DataSet resultSet =
            _databaseAccess.ExecuteDataSet(
                "k2_dct_get_all",
                "OFF_Id", OFF_Id, "activeOnly", activeOnly);

        return FillModelList(resultSet);
    }

    private static List<Model.DeliveryCreateType> FillModelList(DataSet ds)
    {
        List<Model.DeliveryCreateType> modCollection = [];

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.DeliveryCreateType mod = new();
            // Rows are loaded with LoadAsSearchResult, not Load, so list entries are filled by a
            // different loader than the one GetSingle uses.
            mod.LoadAsSearchResult(row);

            modCollection.Add(mod);
        }

        return modCollection;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Read)]
    public Model.DeliveryCreateType GetSingle(int OFF_Id, int DCT_Id)
    {
        // The procedure runs even when DCT_Id is 0, but in that case its result is ignored.
        DataSet resultSet =
            _databaseAccess.ExecuteDataSet(
                "k2_dct_get_single",
                "OFF_Id", OFF_Id, "DCT_Id", DCT_Id);

        Model.DeliveryCreateType mod = new();

        // An id of 0 asks for a blank record that only carries the office. Any other id expects at
        // least one row in the first table, because Rows[0] throws when the table is empty.
        if (DCT_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
            mod.Load(resultSet.Tables[0].Rows[0]);

        return mod;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.DeliveryCreateType mod)
    {
        // The scalar the save procedure returns is cast to int and written back into the caller's
        // model. Besides the two keys, only DCD_Color is sent.
        mod.DCT_Id = (int)_databaseAccess.ExecuteScalar(
            "k2_dct_save",
            "OFF_Id", mod.OFF_Id,
            "DCT_Id", mod.DCT_Id,
            "DCD_Color", mod.DCD_Color);
    }

    /// <summary>
    /// Delivery creation types are a fixed list: they are not reordered, switched off or deleted, so these always return false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int DCT_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int DCT_Id, bool DCT_Active)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool CheckDelete(int OFF_Id, int DCT_Id)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.Win_Register, ACL_AccessLevel.Write)]
    public bool Delete(int OFF_Id, int DCT_Id)
    {
        return false;
    }
}
