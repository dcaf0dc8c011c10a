/*
 * Creates a pricing Resource from OFF_Id, EMP_Id, VHC_Id and SCO_Id.
 */
namespace Cyritia.Main.Order.Price
{
	public interface IResourceFactory
	{
		Order.Price.Resource Create(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id);
	}
}
