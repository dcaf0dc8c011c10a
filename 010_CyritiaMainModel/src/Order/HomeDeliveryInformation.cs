/*
 * Holds a home delivery record with delivery, HDS and user ids and a creation time, all loaded
 * from a DataRow with direct casts.
 */
namespace Cyritia.Main.Model.Order;

using System;
using System.Data;

public class HomeDeliveryInformation : OrderModelBase
{
    public override int Id
    {
        get { return HDI_Id; }
        set { HDI_Id = value; }
    }

    public int HDI_Id { get; set; }
    public int HDI_DEL_Id { get; set; }
    public int HDI_HDS_Id { get; set; }
    public int HDI_USR_Id { get; set; }
    public DateTime HDI_CreateTime { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        HDI_Id = (int)dr["HDI_Id"];
        // HDI_DEL_Id is read from a column named DEL_Id, not HDI_DEL_Id, so the row must carry
        // that name.
        HDI_DEL_Id = (int)dr["DEL_Id"];
        HDI_HDS_Id = (int)dr["HDI_HDS_Id"];
        HDI_USR_Id = (int)dr["HDI_USR_Id"];
        HDI_CreateTime = (DateTime)dr["HDI_CreateTime"];
    }
}
