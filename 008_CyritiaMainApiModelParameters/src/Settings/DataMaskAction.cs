/*
 * Data-mask-action calls use these classes: fetch-all and apply take only OFF_Id, while the two
 * save classes carry one model or a list of them.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class DataMaskActionsGetAllParameter
{
    public int OFF_Id { get; set; }
}

public class DataMaskActionsSaveModelsParameter
{
    public List<DataMaskAction> models { get; set; }
}

public class DataMaskActionsSaveModelParameter
{
    public DataMaskAction mod { get; set; }
}

public class DataMaskActionsApplyActiveActionsParameter
{
    public int OFF_Id { get; set; }
}
