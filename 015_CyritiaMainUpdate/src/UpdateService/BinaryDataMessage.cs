/*
 * Carries one binary data message between the update service and the database: the constructor
 * sets its ids, message type, computer name and program, and LoadStatusData later copies the
 * handling time, success flag and error text from a DataRow. Until LoadStatusData runs, the status
 * fields keep their defaults of null, false and null.
 */
using System;

namespace Cyritia.Main.Update.UpdateService;

public class BinaryDataMessage
{
    public int BDM_Id { get; set; }

    public int BDM_BPI_Id { get; set; }

    public int? BDM_BPI_Id_Target { get; set; }

    public Model.Tables.BMT_BinaryDataMessageType BDM_BMT_Id { get; set; }        

    public DateTime? BDM_Handled { get; set; }

    public bool BDM_Success { get; set; }

    public string BDM_ErrorMessage { get; set; }

    public string BPI_ComputerName { get; set; }

    public string BDP_Name { get; set; }

    public Model.Tables.BDP_BinaryDataProgram BDP_Id { get; set; }

    public BinaryDataMessage(int BDM_Id, int BDM_BPI_Id, int? BDM_BPI_Id_Target,
        Model.Tables.BMT_BinaryDataMessageType BDM_BMT_Id, string BPI_ComputerName,
        string BDP_Name, int BDP_Id)
    {
        this.BDM_Id = BDM_Id;
        this.BDM_BPI_Id = BDM_BPI_Id;
        this.BDM_BPI_Id_Target = BDM_BPI_Id_Target;
        this.BDM_BMT_Id = BDM_BMT_Id;
        this.BPI_ComputerName = BPI_ComputerName;
        this.BDP_Name = BDP_Name;
        // The int is cast to the BDP_BinaryDataProgram enum without a range check, so an unknown
        // number is kept as an unnamed enum value.
        this.BDP_Id = (Model.Tables.BDP_BinaryDataProgram)BDP_Id;
    }

    public void LoadStatusData(System.Data.DataRow dr)
    {
        this.BDM_Handled = Utility.Util.CheckForNullableDate(dr["BDM_Handled"]);
        this.BDM_Success = (bool)dr["BDM_Success"];
        this.BDM_ErrorMessage = Utility.Util.CheckForNullString(dr["BDM_ErrorMessage"]);
    }
}
