/*
 * Reads a link row between a material site and a price collection calculation. MAP_Id goes through
 * Util.CheckForNullInteger, while both foreign ids are cast directly and throw on DBNull.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class MaterialSitePriceCollectionCalculation : ModelBase
{
    public int MAP_Id { get; set; }
    public int MAP_MAS_Id { get; set; }
    public int MAP_PCC_Id { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        MAP_Id = Util.CheckForNullInteger(dr["MAP_Id"]);
        MAP_MAS_Id = (int)dr["MAP_MAS_Id"];
        MAP_PCC_Id = (int)dr["MAP_PCC_Id"];
    }
}
