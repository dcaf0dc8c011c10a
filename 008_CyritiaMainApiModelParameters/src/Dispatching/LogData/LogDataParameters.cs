/*
 * Carries inputs for saving and reading LDA_ entries. The save type holds one full entry with a
 * decimal value and a timestamp. The two read types both hold OFF_Id, an EMP and a VHC id and a
 * date range, but they name them differently: LDA_EMP_Id and DateFrom in one, EMP_Id and dateFrom
 * in the other.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching.LogData;

public class LogDataSaveLogDataParameter
{
    public int OFF_Id { get; set; }
    public int LDA_Id { get; set; }
    public int LDA_EMP_Id { get; set; }
    public int LDA_VHC_Id { get; set; }
    public int LDA_Logger { get; set; }
    public decimal LDA_Value { get; set; }
    public DateTime LDA_Time { get; set; }
}

public class LogDataGetLogDataParameter
{
    public int OFF_Id { get; set; }
    public int LDA_EMP_Id { get; set; }
    public int LDA_VHC_Id { get; set; }
    /// <summary>
    /// Both range bounds are non-nullable DateTime, so an unset bound reads DateTime.MinValue
    /// rather than null.
    /// </summary>
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }
}

public class LogDataLoadParameter
{
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public DateTime dateFrom { get; set; }
    public DateTime dateTo { get; set; }
}
