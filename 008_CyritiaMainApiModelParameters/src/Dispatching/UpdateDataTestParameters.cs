/*
 * Carries inputs for the test data calls. Most types pair OFF_Id with a DEL_Id, a SHI_Id or scan
 * ids, while two types wrap only a list of parameter objects.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class UpdateDataTestGetDeliveryDataParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
}

public class UpdateDataTestGetDeliveryScanDataParameter
{
    public int OFF_Id { get; set; }
    public int PSC_Id { get; set; }
    /// <summary>
    /// PSC_Id and FBS_Id sit side by side, and either one reads 0 when left unset.
    /// </summary>
    public int FBS_Id { get; set; }
}

public class UpdateDataTestGetShipmentUpdateDataParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
}

public class UpdateDataTestGetShipmentResourceSuggestionDataParameter
{
    /// <summary>
    /// This type has no OFF_Id; everything travels in the list, which is null until assigned.
    /// </summary>
    public List<ResourceSuggestionParameters> parameters { get; set; }
}

public class UpdateDataTestGetShipmentSortingAndEstimatedTimesDataParameter
{
    public List<AddressIndiciesParameters> parameters { get; set; }
}

public class UpdateDataTestGetShipmentCostParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    /// <summary>
    /// DEL_Id_Consignment sits alongside SHI_Id and defaults to 0 when unset.
    /// </summary>
    public int DEL_Id_Consignment { get; set; }
}
