namespace Cyritia.Main.Model
{
    // Hulpinterface t.b.v. de invoer klassen van de economische eenheden.
    // Principle Of Interface Segregation (SOLID': De hele interface hoeft bij grote eenheden niet beschikbaar te zijn, vandaar dat dit onder de interface structuur schuift
    public interface IEditorDataAccess
    {
        /// <summary>
        /// Shared editor operations; every call is scoped to an office id.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Returns false when the change could not be made.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool CheckDelete(int OFF_Id, int itemId);
        bool Delete(int OFF_Id, int itemId);
        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
