/*
 * Home-delivery settings calls take these classes; most key the item by HSE_Id, but the reorder
 * class at the end uses itemId and a lower-case up flag.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class HomeDeliverySettingGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class HomeDeliverySettingSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int HSE_Id { get; set; }
    public bool HSE_Active { get; set; }
}

public class HomeDeliverySettingCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int HSE_Id { get; set; }
}

public class HomeDeliverySettingDeleteParameter
{
    public int OFF_Id { get; set; }
    public int HSE_Id { get; set; }
}

public class HomeDeliverySettingSearchParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// activeOnly is false unless set.
    /// </summary>
    public bool activeOnly { get; set; }
}

public class HomeDeliverySettingGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int HSE_Id { get; set; }
}

public class HomeDeliverySettingSaveParameter
{
    /// <summary>
    /// Only the model is carried, with no separate OFF_Id.
    /// </summary>
    public HomeDeliverySetting mod { get; set; }
}

public class HomeDeliverySettingChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Only OFF_Id and the falling flag are carried.
    /// </summary>
    public bool falling { get; set; }
}

public class HomeDeliverySettingChangeOrderParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Generic itemId rather than HSE_Id.
    /// </summary>
    public int itemId { get; set; }
    /// <summary>
    /// Lower-case up, false when unassigned.
    /// </summary>
    public bool up { get; set; }
}
