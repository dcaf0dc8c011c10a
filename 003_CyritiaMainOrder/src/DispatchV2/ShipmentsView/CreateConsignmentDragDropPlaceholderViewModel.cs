/*
 * Holds an empty view model with no state or behaviour.
 */
namespace Cyritia.Main.Order.DispatchV2.ShipmentsView;

public class CreateConsignmentDragDropPlaceholderViewModel 
{
    public CreateConsignmentDragDropPlaceholderViewModel()
    {
        
    }
}
