namespace Cyritia.Main.Api.Model.Parameters.Economy.EconomicUnit;

/// <summary>
/// Parameter for EconomicUnit1GetNew.
/// </summary>
public class EconomicUnit1GetNewParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1SetDefault.
/// </summary>
public class EconomicUnit1SetDefaultParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1SetActive.
/// </summary>
public class EconomicUnit1SetActiveParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether the economic unit is active.
    /// </summary>
    public bool EUx_Active { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1CheckDelete.
/// </summary>
public class EconomicUnit1CheckDeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1Delete.
/// </summary>
public class EconomicUnit1DeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1ChangeOrder.
/// </summary>
public class EconomicUnit1ChangeOrderParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether moving up.
    /// </summary>
    public bool Up { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1ChangeOrderAlpha.
/// </summary>
public class EconomicUnit1ChangeOrderAlphaParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether sorting falling.
    /// </summary>
    public bool falling { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1Search.
/// </summary>
public class EconomicUnit1SearchParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether to show only active economic units.
    /// </summary>
    public bool activeOnly { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1GetSingle.
/// </summary>
public class EconomicUnit1GetSingleParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit1Save.
/// </summary>
public class EconomicUnit1SaveParameter
{
    /// <summary>
    /// Economic unit model.
    /// </summary>
    public Main.Model.EconomicUnit mod { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2GetNew.
/// </summary>
public class EconomicUnit2GetNewParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2SetDefault.
/// </summary>
public class EconomicUnit2SetDefaultParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2SetActive.
/// </summary>
public class EconomicUnit2SetActiveParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether the economic unit is active.
    /// </summary>
    public bool EUx_Active { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2CheckDelete.
/// </summary>
public class EconomicUnit2CheckDeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2Delete.
/// </summary>
public class EconomicUnit2DeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2ChangeOrder.
/// </summary>
public class EconomicUnit2ChangeOrderParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether moving up.
    /// </summary>
    public bool Up { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2ChangeOrderAlpha.
/// </summary>
public class EconomicUnit2ChangeOrderAlphaParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether sorting falling.
    /// </summary>
    public bool falling { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2Search.
/// </summary>
public class EconomicUnit2SearchParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether to show only active economic units.
    /// </summary>
    public bool activeOnly { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2GetSingle.
/// </summary>
public class EconomicUnit2GetSingleParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit2Save.
/// </summary>
public class EconomicUnit2SaveParameter
{
    /// <summary>
    /// Economic unit model.
    /// </summary>
    public Main.Model.EconomicUnit mod { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3GetNew.
/// </summary>
public class EconomicUnit3GetNewParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3SetDefault.
/// </summary>
public class EconomicUnit3SetDefaultParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3SetActive.
/// </summary>
public class EconomicUnit3SetActiveParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether the economic unit is active.
    /// </summary>
    public bool EUx_Active { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3CheckDelete.
/// </summary>
public class EconomicUnit3CheckDeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3Delete.
/// </summary>
public class EconomicUnit3DeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3ChangeOrder.
/// </summary>
public class EconomicUnit3ChangeOrderParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether moving up.
    /// </summary>
    public bool Up { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3ChangeOrderAlpha.
/// </summary>
public class EconomicUnit3ChangeOrderAlphaParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether sorting falling.
    /// </summary>
    public bool falling { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3Search.
/// </summary>
public class EconomicUnit3SearchParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether to show only active economic units.
    /// </summary>
    public bool activeOnly { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3GetSingle.
/// </summary>
public class EconomicUnit3GetSingleParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit3Save.
/// </summary>
public class EconomicUnit3SaveParameter
{
    /// <summary>
    /// Economic unit model.
    /// </summary>
    public Main.Model.EconomicUnit mod { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4GetNew.
/// </summary>
public class EconomicUnit4GetNewParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4SetDefault.
/// </summary>
public class EconomicUnit4SetDefaultParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4SetActive.
/// </summary>
public class EconomicUnit4SetActiveParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether the economic unit is active.
    /// </summary>
    public bool EUx_Active { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4CheckDelete.
/// </summary>
public class EconomicUnit4CheckDeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4Delete.
/// </summary>
public class EconomicUnit4DeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4ChangeOrder.
/// </summary>
public class EconomicUnit4ChangeOrderParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether moving up.
    /// </summary>
    public bool Up { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4ChangeOrderAlpha.
/// </summary>
public class EconomicUnit4ChangeOrderAlphaParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether sorting falling.
    /// </summary>
    public bool falling { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4Search.
/// </summary>
public class EconomicUnit4SearchParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether to show only active economic units.
    /// </summary>
    public bool activeOnly { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4GetSingle.
/// </summary>
public class EconomicUnit4GetSingleParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit4Save.
/// </summary>
public class EconomicUnit4SaveParameter
{
    /// <summary>
    /// Economic unit model.
    /// </summary>
    public Main.Model.EconomicUnit mod { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5GetNew.
/// </summary>
public class EconomicUnit5GetNewParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5SetDefault.
/// </summary>
public class EconomicUnit5SetDefaultParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5SetActive.
/// </summary>
public class EconomicUnit5SetActiveParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether the economic unit is active.
    /// </summary>
    public bool EUx_Active { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5CheckDelete.
/// </summary>
public class EconomicUnit5CheckDeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5Delete.
/// </summary>
public class EconomicUnit5DeleteParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5ChangeOrder.
/// </summary>
public class EconomicUnit5ChangeOrderParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }

    /// <summary>
    /// Whether moving up.
    /// </summary>
    public bool Up { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5ChangeOrderAlpha.
/// </summary>
public class EconomicUnit5ChangeOrderAlphaParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether sorting falling.
    /// </summary>
    public bool falling { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5Search.
/// </summary>
public class EconomicUnit5SearchParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether to show only active economic units.
    /// </summary>
    public bool activeOnly { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5GetSingle.
/// </summary>
public class EconomicUnit5GetSingleParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Economic unit id.
    /// </summary>
    public int EUx_Id { get; set; }
}

/// <summary>
/// Parameter for EconomicUnit5Save.
/// </summary>
public class EconomicUnit5SaveParameter
{
    /// <summary>
    /// Economic unit model.
    /// </summary>
    public Main.Model.EconomicUnit mod { get; set; }
}
