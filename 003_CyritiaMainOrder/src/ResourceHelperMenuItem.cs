namespace Cyritia.Main.Order
{
    /// <summary>
    /// One entry of a resource helper's resource, secondary resource or trailer menu; choosing it
    /// goes through IResourceHelper.SetResource.
    /// </summary>
    public class ResourceHelperMenuItem
    {
    }
}
