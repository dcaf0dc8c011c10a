/*
 * Holds one free-text message record as public auto-properties with no logic, so each value is
 * whatever the caller assigned or the type's default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class FreeTextMessageSaveParameter
{
    public int OFF_Id { get; set; }
    public int FTM_Id { get; set; }
    public int FTM_EMP_OFF_Id { get; set; }
    public int FTM_EMP_Id { get; set; }
    public int FTM_EMP_Id_Outgoing { get; set; }
    public int FTM_VHC_OFF_Id { get; set; }
    public int FTM_VHC_Id { get; set; }
    public int FTM_SHI_Id { get; set; }
    public bool FTM_Outgoing { get; set; }
    public bool FTM_Confirmed { get; set; }
    public string FTM_Text { get; set; }
    /// <summary>
    /// Unset reads as DateTime.MinValue, not null.
    /// </summary>
    public DateTime FTM_Created { get; set; }
}
