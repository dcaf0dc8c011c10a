/*
 * Loads a delivery create type row holding an id, a name and an optional Microsoft.Maui.Graphics
 * color. The color is read from the DCD_Color column through Util.CheckForNullableColor, and no
 * OFF_Id column is read.
 */
using Microsoft.Maui.Graphics;

using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;

public class DeliveryCreateType : CacheItemModelBase
{

    public Color? DCD_Color { get; set; }


    public DeliveryCreateType() : base() { }

    public DeliveryCreateType(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["DCT_Id"];
        this.Name = (string)dr["DCT_Name"];
        this.DCD_Color = Util.CheckForNullableColor(dr["DCD_Color"]);
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
