/*
 * Writes and removes user values of the terminology data, each identified by tag, format and DTT
 * id, via stored procedures on the injected database access.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace  Cyritia.Main.Server.Settings
{
  public class Terminology : Interfaces.Settings.ITerminology, IDatabaseAccesssProperty
  {
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
      get { return _databaseAccess; }
    }

    public Terminology(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }

    #region User Values
    [MethodAccess(AOB_AccessObject._2576_DataTableValueRule, ACL_AccessLevel.Delete)]
    public bool DeleteUserValue(string DTU_Tag, string DTU_Format, int DTU_DTT_Id)
    {
      return _databaseAccess.ExecuteNonQuery("k2_dtv_delete_user_value", new object[] { "DTU_Tag", DTU_Tag, "DTU_Format", DTU_Format, "DTU_DTT_Id", DTU_DTT_Id });
    }

    [MethodAccess(AOB_AccessObject._2576_DataTableValueRule, ACL_AccessLevel.Edit)]
    public bool Save(int OFF_Id, string DTU_Tag, string DTU_Format, int DTU_DTT_Id, string DTU_Value)
    {
      // OFF_Id is accepted but not sent, so the stored value depends only on tag, format and DTT
      // id.
      return _databaseAccess.ExecuteNonQuery("k2_dtv_save_user_value", new object[] { "DTU_Tag", DTU_Tag, "DTU_Format", DTU_Format, "DTU_DTT_Id", DTU_DTT_Id, "DTU_Value", DTU_Value });
    }
    #endregion
  }
}
