/*
 * Fetching takes only OFF_Id, while save carries a DesignShipmentSetting in a member named model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class MobileAppDesignGetAllParameter
{
    public int OFF_Id { get; set; }
}

public class MobileAppDesignSaveParameter
{
    public DesignShipmentSetting model { get; set; }
}
