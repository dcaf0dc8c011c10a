/*
 * Fetch-all takes OFF_Id, while save and delete each carry a whole MobileDataSetting model rather
 * than an id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class MobileDataSettingGetAllParameter
{
    public int OFF_Id { get; set; }
}

public class MobileDataSettingSaveParameter
{
    public MobileDataSetting model { get; set; }
}

public class MobileDataSettingDeleteParameter
{
    public MobileDataSetting model { get; set; }
}
