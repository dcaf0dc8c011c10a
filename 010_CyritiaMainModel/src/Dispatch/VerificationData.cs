/*
 * Load reads a verification snapshot from a seven-table DataSet. Tables 0 to 5 each fill one typed
 * list, one record per row, and table 6 supplies the IsCompleteVerification flag and the server
 * time. Each small record class carries an OFF_Id, an id, and either a change time or byte update
 * counters. The constructor creates every list empty, so a skipped or empty load still leaves
 * callers with non-null collections. Load only appends, so loading twice into one instance
 * accumulates rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

public class VerificationDataFreeTextMessage
{
    public int OFF_Id { get; set; }

    public int FTM_Id { get; set; }

    public DateTime FTM_Changed { get; set; }
}

public class VerificationDataShipmentChange
{
    public int OFF_Id { get; set; }

    public int SCA_Id { get; set; }

    public DateTime SCA_Changed { get; set; }
}

/// <summary>
/// Record for one table-2 row, keyed by the SWR_WSE_Id column.
/// </summary>
public class WorVerificationDataWorkingSession
{
    public int OFF_Id { get; set; }

    public int SWR_WSE_Id { get; set; }

    public DateTime SWR_Changed { get; set; }
}

public class VerificationDataEmployee
{
    public int OFF_Id { get; set; }

    public int EMP_Id { get; set; }

    public int EMP_POL_Id { get; set; }

    public DateTime? EMP_QueueChanged { get; set; }
}

/// <summary>
/// Record for one table-5 row: a delivery with its shipment id, six byte update counters and
/// REG_Id.
/// </summary>
public class VerificationDataDelivery
{
    public int OFF_Id { get; set; }

    public int DEL_Id { get; set; }

    public int SHI_Id { get; set; }

    public byte DEL_DeliveryUpdateCounter { get; set; }

    public byte DEL_ScanningStubsUpdateCounter { get; set; }

    public byte SHI_ShipmentUpdateCounter { get; set; }

    public byte SHI_ShipmentCostUpdateCounter { get; set; }

    public byte SHI_ResourceSuggestionUpdateCounter { get; set; }

    public byte SHI_SortingAndEstimatedTimesUpdateCounter { get; set; }

    public int REG_Id { get; set; }
}

public class VerificationDataVehicle
{
    public int OFF_Id { get; set; }

    public int VHC_Id { get; set; }

    public int VHC_POL_Id { get; set; }

    public DateTime? VHC_QueueChanged { get; set; }
}

public class VerificationData : ModelBase
{
    /// <summary>
    /// Both values come from table 6; if that table has no row they stay false and
    /// DateTime.MinValue.
    /// </summary>
    public bool IsCompleteVerification { get; set; }
    public DateTime VerifyDataServerTime { get; set; }

    public List<VerificationDataFreeTextMessage> FreeTextMessages { get; set; }

    public List<VerificationDataShipmentChange> ShipmentChanges { get; set; }

    public List<WorVerificationDataWorkingSession> WorkingSessions { get; set; }

    public List<VerificationDataEmployee> Employees { get; set; }

    public List<VerificationDataVehicle> Vehicles { get; set; }

    public List<VerificationDataDelivery> Deliveries { get; set; }

    public VerificationData()
    {
        FreeTextMessages = new List<VerificationDataFreeTextMessage>();
        ShipmentChanges = new List<VerificationDataShipmentChange>();
        WorkingSessions = new List<WorVerificationDataWorkingSession>();
        Employees = new List<VerificationDataEmployee>();
        Vehicles = new List<VerificationDataVehicle>();
        Deliveries = new List<VerificationDataDelivery>();
    }

    /// <summary>
    /// The tables are read by position, so the query producing ds must return them in exactly this
    /// order; a missing table makes the Tables indexer throw.
    /// </summary>
    public void Load(DataSet ds)
    {
        // When Util.DataSetNothing(ds) is true, nothing is read, leaving the six lists empty and
        // the two fields above at their defaults.
        if (Util.DataSetNothing(ds))
        {
            return;
        }
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            FreeTextMessages.Add(new VerificationDataFreeTextMessage
            {
                OFF_Id = (int)dr["OFF_Id"],
                FTM_Id = (int)dr["FTM_Id"],
                FTM_Changed = (DateTime)dr["FTM_Changed"]
            });
        }

        foreach (DataRow dr in ds.Tables[1].Rows)
        {
            ShipmentChanges.Add(new VerificationDataShipmentChange
            {
                OFF_Id = (int)dr["OFF_Id"],
                SCA_Id = (int)dr["SCA_Id"],
                SCA_Changed = (DateTime)dr["SCA_Changed"]
            });
        }

        foreach (DataRow dr in ds.Tables[2].Rows)
        {
            WorkingSessions.Add(new WorVerificationDataWorkingSession
            {
                OFF_Id = (int)dr["OFF_Id"],
                SWR_WSE_Id = (int)dr["SWR_WSE_Id"],
                SWR_Changed = (DateTime)dr["SWR_Changed"]
            });
        }

        // Employees and vehicles read their POL link through Util.CheckForNullInteger and their
        // queue time as a nullable date, so those columns may be DBNull; the OFF and own ids are
        // cast directly.
        foreach (DataRow dr in ds.Tables[3].Rows)
        {
            Employees.Add(new VerificationDataEmployee
            {
                OFF_Id = (int)dr["OFF_Id"],
                EMP_Id = (int)dr["EMP_Id"],
                EMP_POL_Id = Util.CheckForNullInteger(dr["EMP_POL_Id"]),
                EMP_QueueChanged = Util.CheckForNullableDate(dr["EMP_QueueChanged"])
            });
        }

        foreach (DataRow dr in ds.Tables[4].Rows)
        {
            Vehicles.Add(new VerificationDataVehicle
            {
                OFF_Id = (int)dr["OFF_Id"],
                VHC_Id = (int)dr["VHC_Id"],
                VHC_POL_Id = Util.CheckForNullInteger(dr["VHC_POL_Id"]),
                VHC_QueueChanged = Util.CheckForNullableDate(dr["VHC_QueueChanged"])
            });
        }

        foreach (DataRow dr in ds.Tables[5].Rows)
        {
            // Every counter is unboxed as byte, so each column must arrive as System.Byte; a wider
            // integer type throws InvalidCastException.
            Deliveries.Add(new VerificationDataDelivery
            {
                OFF_Id = (int)dr["OFF_Id"],
                DEL_Id = (int)dr["DEL_Id"],
                SHI_Id = (int)dr["SHI_Id"],
                DEL_DeliveryUpdateCounter = (byte)dr["DEL_DeliveryUpdateCounter"],
                DEL_ScanningStubsUpdateCounter = (byte)dr["DEL_ScanningStubsUpdateCounter"],
                SHI_ShipmentUpdateCounter = (byte)dr["SHI_ShipmentUpdateCounter"],
                SHI_ShipmentCostUpdateCounter = (byte)dr["SHI_ShipmentCostUpdateCounter"],
                SHI_ResourceSuggestionUpdateCounter = (byte)dr["SHI_ResourceSuggestionUpdateCounter"],
                SHI_SortingAndEstimatedTimesUpdateCounter = (byte)dr["SHI_SortingAndEstimatedTimesUpdateCounter"],
                REG_Id = (int)dr["REG_Id"]
            });
        }

        // The loop overwrites both fields for each row, so if there are several rows the last one
        // wins.
        foreach (DataRow dr in ds.Tables[6].Rows)
        {
            IsCompleteVerification = (bool)dr["IsCompleteVerification"];
            VerifyDataServerTime = (DateTime)dr["VerifyDataServerTime"];
        }
    }
}
