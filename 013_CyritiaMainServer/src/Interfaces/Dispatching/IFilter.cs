using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Saves and deletes state window filters and their settings.
/// </summary>
public interface IFilter
{
    /// <summary>
    /// Saves new filter name and time to be used one or more filter settings
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SFI_Name"></param>
    /// <param name="SFI_Minutes"></param>
    /// <returns>the id of the saved or updated filter</returns>
    int SaveFilters(int OFF_Id, string SFI_Name, int SFI_Minutes);

    //So, these are typical examples to be stored for one stateFilterSetting row (one or more of the different values):
    //1. There's got to be exactly one stateFilterInformation row we know where to attach the setting(s) to

    //2. State info : SFS_SFT_Id and SFS_VHT_Id and SFS_Checked. Visible checkbox needs to be translated to SFS_Checked before.

    //3. State : SFS_PST_Id and SFS_Checked. Visible checkbox needs to be translated to SFS_Checked before.

    //4. Position State : SFS_PVT_Id and SFS_Checked. Visible checkbox needs to be translated to SFS_Checked before.
    //  REG_Ids(of a set of regArr_Ids)
    //5. Driver regArr : SFS_REG_Id_Driver and SFS_Checked.Visible checkbox needs to be translated to SFS_Checked before.

    //6. Vehicle regArr : SFS_REG_Id_Vehicle and SFS_Checked.Visible checkbox needs to be translated to SFS_Checked before.

    //7. Transport type : SFS_TRA_Id and SFS_Checked. Visible checkbox needs to be translated to SFS_Checked before.
    //  Shipment regArr(of a set of regArr_Ids)
    //8. Shipment regArr : SFS_REG_Id_Shipment and SFS_Checked.Visible checkbox needs to be translated to SFS_Checked before.

    //9. Hub : SFS_HUB_Id_From and SFS_Checked. Visible checkbox needs to be translated to SFS_Checked before.

    //10. Hub : SFS_HUB_Id_To and SFS_Checked. Visible checkbox needs to be translated to SFS_Checked before.


    // Saves settings onto a filter
    bool SaveFilterSettings(int OFF_Id, int SFS_SFI_Id, int SFS_SFT_Id, int SFS_VHT_Id, int SFS_PST_Id, int SFS_PVT_Id, int SFS_REG_Id_Vehicle, int SFS_REG_Id_Driver, int SFS_REG_Id_Shipment, int SFS_TRA_Id, int SFS_HUB_Id_From, int SFS_HUB_Id_To, bool SFS_Checked);


    /// <summary>
    /// Deletes a complete filter PLUS all its selections
    /// </summary>
    /// <param name="SFI_Id"></param>
    /// <returns></returns>
    bool Delete(int SFI_Id);

    /// <summary>
    /// Removes a selected filter item like hub, transport type and so on.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SFS_Id"></param>
    /// <returns></returns>
    bool DeleteSelection(int OFF_Id, int SFS_Id);


    /// <summary>
    /// Returns the filter AND its id+state+regmodel
    /// </summary>
    /// <param name="SFI_Id"></param>
    /// <returns></returns>
    StateWindowFilter GetSingle2(int SFI_Id);

    /// <summary>
    /// Saves a complete filter model and returns whether it succeeded.
    /// </summary>
    bool Save(StateWindowFilter sfi);
    }
