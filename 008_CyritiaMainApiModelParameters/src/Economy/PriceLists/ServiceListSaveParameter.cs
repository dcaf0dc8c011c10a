/*
 * Wraps one ServiceList object in mod, which is null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class ServiceListSaveParameter
{
    public Cyritia.Main.Model.ServiceList mod { get; set; }
}
