/*
 * Request bags for consignment-type calls: reordering and search pair OFF_Id with a flag,
 * get-single adds CNT_Id, and save wraps a ConsignmentType model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class ConsignmentTypeChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class ConsignmentTypeSearchParameter
{
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
}

public class ConsignmentTypeGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int CNT_Id { get; set; }
}

public class ConsignmentTypeSaveParameter
{
    public ConsignmentType mod { get; set; }
}
