using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills;

/// <summary>
/// Represents a vehicle resource in the application.
/// </summary>
/// <remarks>The Vehicle class encapsulates information about a vehicle, including its office assignment,
/// unique identifier, name, registration number, and number, read from a data row.</remarks>
/// <seealso cref="Resource"/>
public class Vehicle : Resource
{
    public int VHC_Id;
    public string VHC_Name;
    public string VHC_RegistrationNumber;
    public string VHC_Number;

    public int OFF_Id { get; set; }

    public Vehicle() { }
    public Vehicle(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Every column is cast directly; a DBNull name, registration or number throws instead of
    /// becoming a default.
    /// </summary>
    private void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        VHC_Id = (int)dr["VHC_Id"];
        VHC_Name = (string)dr["VHC_Name"];
        // The column name differs from the property name, so a rename on either side must keep
        // this mapping.
        VHC_RegistrationNumber = (string)dr["VHC_RegNo"];
        VHC_Number = (string)dr["VHC_Number"];
    }
}
