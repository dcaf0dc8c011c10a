/*
 * Dangerous-goods settings calls take these classes, keyed by OFF_Id and DGS_Id, plus one column
 * class that sends six flat ints instead of a model; every member is a plain auto-property with no
 * validation.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DangerousGoodsSettingGetNewParameter
{
    public int OFF_Id { get; set; }
}

/// <summary>
/// No bool here: the class carries just the two ids.
/// </summary>
public class DangerousGoodsSettingSetDefaultParameter
{
    public int OFF_Id { get; set; }
    public int DGS_Id { get; set; }
}

public class DangerousGoodsSettingSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int DGS_Id { get; set; }
    public bool DGS_Active { get; set; }
}

public class DangerousGoodsSettingCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DGS_Id { get; set; }
}

public class DangerousGoodsSettingDeleteParameter
{
    public int OFF_Id { get; set; }
    public int DGS_Id { get; set; }
}

public class DangerousGoodsSettingChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int DGS_Id { get; set; }
    public bool Up { get; set; }
}

public class DangerousGoodsSettingChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class DangerousGoodsSettingSearchParameter
{
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
}

public class DangerousGoodsSettingGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int DGS_Id { get; set; }
}

public class DangerousGoodsSettingSaveParameter
{
    public DangerousGoodsSetting mod { get; set; }
}

/// <summary>
/// Every member is an int, so unset ones read as 0, and nothing here ties DOO_DGS_Id to any DGS_Id.
/// </summary>
public class DangerousGoodsSettingSaveColumnOldParameter
{
    public int OFF_Id { get; set; }
    public int DOO_Id { get; set; }
    public int DOO_DCC_Id { get; set; }
    /// <summary>
    /// Shares the DGS prefix of the setting ids used by the classes above.
    /// </summary>
    public int DOO_DGS_Id { get; set; }
    public int DOO_Order { get; set; }
    /// <summary>
    /// Order and width are unbounded ints, so negative values pass through unchanged.
    /// </summary>
    public int DOO_Width { get; set; }
}
