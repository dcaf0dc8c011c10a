/*
 * Holds one name and value setting read from a data row. The constructor starts both strings
 * empty, and Load casts every column directly, so DBNull throws.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class MobileDataSetting : ModelBase
{
    public int MSE_Id { get; set; }
    public string MSE_Name { get; set; }
    public string MSE_Value { get; set; }

    public MobileDataSetting()
    {
        MSE_Name = "";
        MSE_Value = "";
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        MSE_Id = (int)dr["MSE_Id"];
        MSE_Name = (string)dr["MSE_Name"];
        MSE_Value = (string)dr["MSE_Value"];
    }
}
