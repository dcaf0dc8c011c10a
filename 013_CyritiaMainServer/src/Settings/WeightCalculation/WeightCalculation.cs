/*
 * Loads, saves and deletes weight calculation settings through stored procedures on the injected
 * database access object, with every call scoped by OFF_Id. Search maps every row of the first
 * result table to a model. GetSingle returns a blank model for id 0 and a loaded one otherwise.
 * Save sends the whole model in one call and keeps the id the procedure returns. Deletion is split
 * into a CheckDelete query and a separate Delete call, and SetActive changes the active flag
 * without a full save.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.WeightCalculation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.WeightCalculation;

/// <summary>
/// Every public member is marked with MethodAccess on the WeightCalculation access object: View for
/// reading, Write for saving, ordering, activation and default, and Delete for checking and
/// deleting.
/// </summary>
public class WeightCalculation : IEditorDataAccess, IWeightCalculation, IDatabaseAccesssProperty
{
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    private readonly IDatabaseAccess _databaseAccess;

    public WeightCalculation(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.View)]
    public Model.WeightCalculation GetNew(int OFF_Id) => new() {
        OFF_Id = OFF_Id
    };

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.View)]
    public List<Model.WeightCalculation> Search(int OFF_Id, bool ActiveOnly)
    {
        // ActiveOnly is only passed to the procedure; no filtering happens here. Every returned
        // row is loaded with Load, not with a search-result loader.
        var ds = _databaseAccess.ExecuteDataSet("k2_wca_get_all",
            "OFF_Id", OFF_Id,
            "ActiveOnly", ActiveOnly
        );

        var res = new List<Model.WeightCalculation>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            var mod = new Model.WeightCalculation();
            mod.Load(dr);
            res.Add(mod);
        }
        return res;
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.View)]
    public Model.WeightCalculation GetSingle(int OFF_Id, int WCA_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_wca_get_single",
            "OFF_Id", OFF_Id,
            "WCA_Id", WCA_Id
        );

        var mod = new Model.WeightCalculation();
        // For WCA_Id 0 the query still runs, but its rows are ignored and only OFF_Id is set. A
        // non-zero id with no matching row makes Rows[0] throw.
        if (WCA_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
            mod.Load(ds.Tables[0].Rows[0]);
        return mod;
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.WeightCalculation mod)
    {
        // The returned scalar is cast straight to int and replaces WCA_Id, so a new record with id
        // 0 holds its assigned id after the call and a later Save targets that id. WCA_RRS_Id is
        // sent as is, while every other rounding rule set id and WCA_LRS_Id go through
        // NullIfZeroOrLessOrEmpty. For example, with WCA_RRS_Id 5 and WCA_RRS_Id_Volume 0, the
        // main id goes out as 5 and the volume id goes through the helper instead of being sent as
        // 0. Factors, Calculate flags, maximum dimensions and pallet sizes are passed unchanged,
        // with no range checks in this method.
        mod.WCA_Id = (int)_databaseAccess.ExecuteScalar("k2_wca_save",
            "OFF_Id", mod.OFF_Id,
            "WCA_Id", mod.WCA_Id,
            "WCA_RRS_Id", mod.WCA_RRS_Id,
            "WCA_RRS_Id_VolumeWeight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_VolumeWeight),
            "WCA_RRS_Id_PalletWeight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_PalletWeight),
            "WCA_RRS_Id_LoadMeterWeight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_LoadMeterWeight),
            "WCA_RRS_Id_ExtraDimension1Weight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_ExtraDimension1Weight),
            "WCA_RRS_Id_ExtraDimension2Weight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_ExtraDimension2Weight),
            "WCA_RRS_Id_ExtraDimension3Weight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_ExtraDimension3Weight),
            "WCA_RRS_Id_ExtraDimension4Weight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_ExtraDimension4Weight),
            "WCA_RRS_Id_ExtraDimension5Weight", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_ExtraDimension5Weight),
            "WCA_RRS_Id_Volume", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_Volume),
            "WCA_RRS_Id_LoadMeter", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_LoadMeter),
            "WCA_RRS_Id_Pallet", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_RRS_Id_Pallet),
            "WCA_LRS_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(mod.WCA_LRS_Id),
            "WCA_Name", mod.WCA_Name,
            "WCA_Descr", mod.WCA_Descr,
            "WCA_VolumeFactor", mod.WCA_VolumeFactor,
            "WCA_PalletFactor", mod.WCA_PalletFactor,
            "WCA_LoadMeterFactor", mod.WCA_LoadMeterFactor,
            "WCA_ExtraDimension1Factor", mod.WCA_ExtraDimension1Factor,
            "WCA_ExtraDimension2Factor", mod.WCA_ExtraDimension2Factor,
            "WCA_ExtraDimension3Factor", mod.WCA_ExtraDimension3Factor,
            "WCA_ExtraDimension4Factor", mod.WCA_ExtraDimension4Factor,
            "WCA_ExtraDimension5Factor", mod.WCA_ExtraDimension5Factor,
            "WCA_IndividualCalculationExtra1", mod.WCA_IndividualCalculationExtra1,
            "WCA_IndividualCalculationExtra2", mod.WCA_IndividualCalculationExtra2,
            "WCA_IndividualCalculationExtra3", mod.WCA_IndividualCalculationExtra3,
            "WCA_IndividualCalculationExtra4", mod.WCA_IndividualCalculationExtra4,
            "WCA_IndividualCalculationExtra5", mod.WCA_IndividualCalculationExtra5,
            "WCA_Active", mod.WCA_Active,
            "WCA_CalculateVolume", mod.WCA_CalculateVolume,
            "WCA_CalculateVolumeOnlyIfStackable", mod.WCA_CalculateVolumeOnlyIfStackable,
            "WCA_CalculateLoadMeter", mod.WCA_CalculateLoadMeter,
            "WCA_CalculateLoadMeterOnlyIfNoVolume", mod.WCA_CalculateLoadMeterOnlyIfNoVolume,
            "WCA_CalculateLoadMeterOnlyIfNoLengthWeight", mod.WCA_CalculateLoadMeterOnlyIfNoLengthWeight,
            "WCA_CalculatePallet", mod.WCA_CalculatePallet,
            "WCA_CalculatePalletOnlyIfMultipleOfPalletSize", mod.WCA_CalculatePalletOnlyIfMultipleOfPalletSize,
            "WCA_VolumeMaxLength", mod.WCA_VolumeMaxLength,
            "WCA_VolumeMaxWidth", mod.WCA_VolumeMaxWidth,
            "WCA_VolumeMaxHeight", mod.WCA_VolumeMaxHeight,
            "WCA_LoadMeterPerSquareMeter", mod.WCA_LoadMeterPerSquareMeter,
            "WCA_LoadMeterMaxLength", mod.WCA_LoadMeterMaxLength,
            "WCA_LoadMeterMaxWidth", mod.WCA_LoadMeterMaxWidth,
            "WCA_LoadMeterMaxHeight", mod.WCA_LoadMeterMaxHeight,
            "WCA_PalletLength", mod.WCA_PalletLength,
            "WCA_PalletWidth", mod.WCA_PalletWidth,
            "WCA_PalletPerLoadMeter", mod.WCA_PalletPerLoadMeter,
            "WCA_PalletMaxLength", mod.WCA_PalletMaxLength,
            "WCA_PalletMaxWidth", mod.WCA_PalletMaxWidth,
            "WCA_PalletMaxHeight", mod.WCA_PalletMaxHeight,
            "WCA_IgnoreQuantityCalculatingPackages", mod.WCA_IgnoreQuantityCalculatingPackages,
            "WCA_PricingWeightPerPackage", mod.WCA_PricingWeightPerPackage
        );
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        throw new NotImplementedException();
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        throw new NotImplementedException();
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int WCA_Id) => 0 == Util.CheckForNullInteger(_databaseAccess
        .ExecuteScalar("k2_wca_check_delete",
            "OFF_Id", OFF_Id,
            "WCA_Id", WCA_Id
        ));

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int WCA_Id) => _databaseAccess.ExecuteNonQuery("k2_wca_delete",
        "OFF_Id", OFF_Id,
        "WCA_Id", WCA_Id
    );

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int WCA_Id, bool WCA_Active)
    {
        // Only the flag is passed here, not the whole model, and the procedure receives it under
        // the name Active rather than WCA_Active.
        return _databaseAccess.ExecuteNonQuery("k2_wca_set_active",
            "OFF_Id", OFF_Id,
            "WCA_Id", WCA_Id,
            "Active", WCA_Active
        );
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    public List<Model.WeightCalculation> SetDefault(int OFF_Id, int WCA_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_wca_set_default",
            "OFF_Id", OFF_Id,
            "WCA_Id", WCA_Id
        );

        return [];
    }
}
