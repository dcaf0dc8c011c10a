using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Interface specifying methods for retrieving and altering
    /// "child" collections. This is called child, because it is nested
    /// under OFFServerComponent collections.
    /// </summary>
    public interface IChildK2ServerComponent
    {
        /// <summary>
        /// Gets all child OFFServerComponentProductModels given and returns a dataset.
        /// </summary>
        DataSet GetAll(int OFF_Id, int ParentId);

        /// <summary>
        /// Gets a single DataSet filled with the child OFFServerComponentModel.
        /// </summary>
        DataSet GetAllSingle(int OFF_Id, int ItemId);

        /// <summary>
        /// Checks if the record specified may NOT be deleted.
        /// </summary>
        bool CheckDelete(int OFF_Id, int ItemId);

        /// <summary>
        /// Sets the Active flag of the selected item, using item id and OFF id.
        /// </summary>
        bool SetActive(int OFF_Id, int ItemId, bool ItemActive);

        /// <summary>
        /// Sets the name of the selected item, using a set id and office id.
        /// </summary>
        bool SetName(int OFF_Id, int ItemId, string ItemName);
        /// <summary>
        /// Every operation takes OFF_Id together with the item id, so each call is limited to a
        /// single OFF_Id.
        /// </summary>
        bool SetDefault(int OFF_Id, int ItemId);
        /// <summary>
        /// The up flag chooses the direction in which the item moves within the order.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int ItemId, bool up);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool Delete(int OFF_Id, int ItemId);
        /// <summary>
        /// Parent whose children these operations work on, as passed to GetAll.
        /// </summary>
        int ParentId { get; set; }
    }
}
