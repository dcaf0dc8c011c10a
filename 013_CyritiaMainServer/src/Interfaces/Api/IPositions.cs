/*
 * Declares reads of vehicle and employee positions for one office, both returned as lists of the
 * same resource type.
 */
using Cyritia.Main.Model.Api;

namespace Cyritia.Main.Server.Interfaces.Api;
public interface IPositions
{
    List<PostionResource> GetVehiclePositions(int OFF_Id);

    List<PostionResource> GetEmployeePositions(int OFF_Id);

}
