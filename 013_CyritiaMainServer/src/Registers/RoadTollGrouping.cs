/*
 * Saves or deletes a list of road toll grouping entries through the injected IDatabaseAccess,
 * making one database call per entry as chosen by its SaveAction. A save writes the returned id
 * back into RTG_Id.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class RoadTollGrouping : IRoadTollGrouping, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public RoadTollGrouping(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.CustomerTollGrouping, ACL_AccessLevel.Edit)]
    [MethodAccess(AOB_AccessObject.SSA_ShippingschedulesTabSales, ACL_AccessLevel.Edit)]
    [ReferenceIdValue]
    public void Save(List<Cyritia.Main.Model.RoadTollGrouping> models)
    {
        // Entries whose SaveAction is neither Save nor Delete are skipped.
        foreach (var model in models)
        {
            switch (model.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // The scalar returned by k2_rtg_save is cast to int and stored as RTG_Id; a
                    // null result makes the cast throw, and later entries are not processed.
                    model.RTG_Id = (int)_databaseAccess.ExecuteScalar("k2_rtg_save",
                        "OFF_Id", model.OFF_Id,
                        "RTG_Id", model.RTG_Id,
                        "RTG_COU_Id", _databaseAccess.NullIfZeroOrEmpty(model.RTG_COU_Id),
                        "RTG_TollType", model.RTG_TollType,
                        "RTG_GroupType", model.RTG_GroupType
                    );
                    break;
                case ModelBase.SaveActions.Delete:
                    // After the delete call the model keeps its RTG_Id as it was.
                    _databaseAccess.ExecuteNonQuery("k2_rtg_delete", "OFF_Id", model.OFF_Id, "RTG_Id", model.RTG_Id);
                    break;
            }
        }
    }
}
