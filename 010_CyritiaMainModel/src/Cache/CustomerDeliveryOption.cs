/*
 * Maps one CDO row whose CDO_CUS_Id fills the inherited ParentId, keeping CDO_DEO_Id and the
 * CDO_SelectedOrHidden flag as its own properties. Load and the DataRow constructor both end in
 * LoadAsSearchResult, which reads every column by direct cast.
 */
namespace Cyritia.Main.Model.Cache;

public class CustomerDeliveryOption : CacheItemModelBase
{
    public int CDO_DEO_Id { get; set; }
    public bool CDO_SelectedOrHidden { get; set; }

    public CustomerDeliveryOption()
    {
    }
    public CustomerDeliveryOption(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CDO_Id"];
        this.ParentId = (int)dr["CDO_CUS_Id"];
        this.CDO_DEO_Id = (int)dr["CDO_DEO_Id"];
        this.CDO_SelectedOrHidden = (bool)dr["CDO_SelectedOrHidden"];
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
