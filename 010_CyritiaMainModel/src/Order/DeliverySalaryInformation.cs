/*
 * Reads one row that links DEL_Id and RCU_Id to an SPI_Id with a SAP_Locked flag; Id maps to
 * SPI_Id.
 */
namespace Cyritia.Main.Model.Order;

using System.Data;

public class DeliverySalaryInformation : OrderModelBase
{
    public override int Id
    {
        get { return SPI_Id; }
        set { SPI_Id = value; }
    }

    public int DEL_Id { get; set; }
    public int RCU_Id { get; set; }
    public int SPI_Id { get; set; }
    public bool SAP_Locked { get; set; }

    /// <summary>
    /// Every column is cast directly, so a DBNull or a missing column makes Load throw before the
    /// later fields are set.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DEL_Id = (int)dr["DEL_Id"];
        RCU_Id = (int)dr["RCU_Id"];
        SPI_Id = (int)dr["SPI_Id"];
        SAP_Locked = (bool)dr["SAP_Locked"];
    }
}
