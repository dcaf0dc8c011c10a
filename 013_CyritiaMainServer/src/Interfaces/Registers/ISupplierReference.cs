using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    /// <summary>
    /// Supplier references scoped by office and owning supplier.
    /// </summary>
    public interface ISupplierReference
    {
        /// <summary>
        /// A new reference is created under the supplier given by SRE_SUP_Id.
        /// </summary>
        SupplierReference GetNew(int OFF_Id, int SRE_SUP_Id);
        List<SupplierReference> SetDefault(int OFF_Id, int SRE_Id);
        bool SetActive(int OFF_Id, int SRE_Id, bool SRE_Active);
        bool CheckDelete(int OFF_Id, int SRE_Id);
        bool Delete(int OFF_Id, int SRE_Id);
        bool ChangeOrder(int OFF_Id, int SRE_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Lists references of one supplier only.
        /// </summary>
        List<SupplierReference> Search(int OFF_Id, int SRE_SUP_Id, bool activeOnly);
        /// <summary>
        /// SRE_SUP_Id accompanies SRE_Id to pin the owning supplier.
        /// </summary>
        SupplierReference GetSingle(int OFF_Id, int SRE_Id, int SRE_SUP_Id);
        void Save(SupplierReference? mod);
        /// <summary>
        /// Updates the user's password.
        /// </summary>
        /// <param name="OFF_Id">Office id for the user.</param>
        /// <param name="SRE_Id">Id for the user.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>true if it was successful.</returns>
        bool UpdatePassword(int OFF_Id, int SRE_Id,
            string newPassword);
    }
}
