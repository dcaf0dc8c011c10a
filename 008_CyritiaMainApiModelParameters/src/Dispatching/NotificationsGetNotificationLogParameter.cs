/*
 * Pairs one OFF_Id with a DEL_Id list that is null, not empty, until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System.Collections.Generic;

public class NotificationsGetNotificationLogParameter
{
    public int OFF_Id { get; set; }
    public List<int> DEL_Id { get; set; }
}
