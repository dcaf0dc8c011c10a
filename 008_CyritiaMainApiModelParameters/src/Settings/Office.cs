/*
 * Office calls take these classes; get-new, search and get-single carry only OFF_Id, save wraps an
 * Office model, and reorder adds a falling flag.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class OfficeWPFGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class OfficeWPFSearchParameter
{
    public int OFF_Id { get; set; }
}

public class OfficeWPFGetSingleParameter
{
    /// <summary>
    /// OFF_Id is the only key carried.
    /// </summary>
    public int OFF_Id { get; set; }
}

public class OfficeWPFSaveParameter
{
    public Office mod { get; set; }
}

public class OfficeWPFChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}
