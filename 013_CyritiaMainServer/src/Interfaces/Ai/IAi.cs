/*
 * Declares one lookup of customer data by email address within one office, returned as a DataSet.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Ai;

public interface IAi
{
    DataSet LookupCustomerByEmail(int OFF_Id, string Email);
}
