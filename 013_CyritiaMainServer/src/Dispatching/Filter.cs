/*
 * Stores state-window filters: a header with a name and a minute count, plus a list of filter
 * settings. Save writes the header first through SaveFilters, takes the id it returns, stamps that
 * id on every setting and then saves or deletes each setting according to its SaveAction.
 * GetSingle2 reads the same shape back, the header from the first table and the settings from the
 * second. Delete and DeleteSelection remove a whole filter or one setting directly.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching
{
  public class Filter : IFilter, IDatabaseAccesssProperty
  {
    #region Properties

    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #endregion


    public Filter(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }

    #region Methods

    [MethodAccess(AOB_AccessObject.DispatchFilter, ACL_AccessLevel.ReadWrite)]
    [MethodAccess(AOB_AccessObject.Filter, ACL_AccessLevel.ReadWrite)]
    public int SaveFilters(int OFF_Id, string SFI_Name, int SFI_Minutes)
    {
      // The scalar passes through Util.CheckForNullInteger; Save treats a 0 result as a failed
      // header save.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sw_filter_save_filters",
                                         "OFF_Id", OFF_Id,
                                         "SFI_Name", SFI_Name,
                                         "SFI_Minutes", SFI_Minutes));

    }

    [MethodAccess(AOB_AccessObject.DispatchFilter, ACL_AccessLevel.ReadWrite)]
    [MethodAccess(AOB_AccessObject.Filter, ACL_AccessLevel.ReadWrite)]
    public bool SaveFilterSettings(int OFF_Id,
                                   int SFS_SFI_Id,
                                   int SFS_SFT_Id,
                                   int SFS_VHT_Id,
                                   int SFS_PST_Id,
                                   int SFS_PVT_Id,
                                   int SFS_REG_Id_Vehicle,
                                   int SFS_REG_Id_Driver,
                                   int SFS_REG_Id_Shipment,
                                   int SFS_TRA_Id,
                                   int SFS_HUB_Id_From,
                                   int SFS_HUB_Id_To,
                                   bool SFS_Checked)
    {
      // The scalar is turned into an int and compared with 0, so only a positive result yields
      // true.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sw_filter_save_filter_settings",
                                   "OFF_Id", OFF_Id,
                                   "SFS_SFI_Id", SFS_SFI_Id,
                                   "SFS_SFT_Id", SFS_SFT_Id,
                                   "SFS_VHT_Id", SFS_VHT_Id,
                                   "SFS_PST_Id", SFS_PST_Id,
                                   "SFS_PVT_Id", SFS_PVT_Id,
                                   "SFS_REG_Id_Vehicle", SFS_REG_Id_Vehicle,
                                   "SFS_REG_Id_Driver", SFS_REG_Id_Driver,
                                   "SFS_REG_Id_Shipment", SFS_REG_Id_Shipment,
                                   "SFS_TRA_Id", SFS_TRA_Id,
                                   "SFS_HUB_Id_From", SFS_HUB_Id_From,
                                   "SFS_HUB_Id_To", SFS_HUB_Id_To,
                                   "SFS_Checked", SFS_Checked)) > 0;

    }


    [MethodAccess(AOB_AccessObject.DispatchFilter, ACL_AccessLevel.Delete)]
    [MethodAccess(AOB_AccessObject.Filter, ACL_AccessLevel.Delete)]
    public bool Delete(int SFI_Id)
    {
      // Unlike DeleteSelection, only SFI_Id is sent, with no office id; the bool comes straight
      // from ExecuteNonQuery.
      return _databaseAccess.ExecuteNonQuery("k2_sw_filter_delete", "SFI_Id", SFI_Id);
    }


    [MethodAccess(AOB_AccessObject.DispatchFilter, ACL_AccessLevel.ReadWrite)]
    [MethodAccess(AOB_AccessObject.Filter, ACL_AccessLevel.ReadWrite)]
    public bool DeleteSelection(int OFF_Id, int SFS_Id)
    {
      return _databaseAccess.ExecuteNonQuery("k2_sw_filter_selection_delete", "OFF_Id", OFF_Id, "SFS_Id", SFS_Id);

    }


    [MethodAccess(AOB_AccessObject.DispatchFilter, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.Filter, ACL_AccessLevel.Read)]
    public StateWindowFilter GetSingle2(int SFI_Id)
    {
      var stateWindowFilter = new StateWindowFilter();
      // No empty check is made: the first table needs at least one row and a second table must
      // exist, or the indexing below throws.
      var dataSet = _databaseAccess.ExecuteDataSet("k2_sw_filter_get_data2", "SFI_Id", SFI_Id);

      stateWindowFilter.Load(dataSet.Tables[0].Rows[0]);

      foreach (System.Data.DataRow dr in dataSet.Tables[1].Rows)
      {
        var stateWindowFilterSetting = new StateWindowFilterSetting();
        stateWindowFilterSetting.Load(dr);

        // Settings are appended in the order of the rows in table 1.
        stateWindowFilter.StateWindowFilterSettings.Add(stateWindowFilterSetting);
      }

      return stateWindowFilter;

    }


    [MethodAccess(AOB_AccessObject.DispatchFilter, ACL_AccessLevel.ReadWrite)]
    [MethodAccess(AOB_AccessObject.Filter, ACL_AccessLevel.ReadWrite)]
    [ReferenceIdValue]
    public bool Save(StateWindowFilter sfi)
    {
      // The returned id is written back onto the caller's object, even when it is 0.
      sfi.SFI_Id = this.SaveFilters(sfi.OFF_Id,
                             sfi.SFI_Name,
                             sfi.SFI_Minutes);

      // A 0 id stops the save before any setting is touched, so settings are never written against
      // a header that was not saved.
      if (sfi.SFI_Id == 0)
        return false;

      foreach (StateWindowFilterSetting sfs in sfi.StateWindowFilterSettings)
      {
        // Stamped on every setting before its SaveAction is checked, so settings of a newly
        // created filter get the id just returned; deletes receive it as well but send only
        // SFS_Id.
        sfs.SFS_SFI_Id = sfi.SFI_Id;

        if (sfs.SaveAction == ModelBase.SaveActions.Save)
        {
          // The bool result is ignored, so a failed setting does not change the value Save
          // returns.
          this.SaveFilterSettings(sfs.OFF_Id,
                                  sfs.SFS_SFI_Id,
                                  sfs.SFS_SFT_Id,
                                  sfs.SFS_VHT_Id,
                                  sfs.SFS_PST_Id,
                                  sfs.SFS_PVT_Id,
                                  sfs.SFS_REG_Id_Vehicle,
                                  sfs.SFS_REG_Id_Driver,
                                  sfs.SFS_REG_Id_Shipment,
                                  sfs.SFS_TRA_Id,
                                  sfs.SFS_HUB_Id_From,
                                  sfs.SFS_HUB_Id_To,
                                  sfs.SFS_Checked);
        }
        else if(sfs.SaveAction == ModelBase.SaveActions.Delete)
        {
          // Deletes by OFF_Id and SFS_Id; settings with any other SaveAction are left alone.
          this.DeleteSelection(sfs.OFF_Id, sfs.SFS_Id);
        }
      }

      // true only reports that the header was saved with a non-zero id.
      return true;
    }
    #endregion
  }

}
