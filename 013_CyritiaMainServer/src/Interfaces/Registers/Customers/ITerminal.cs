using System.Data;

namespace Cyritia.Main.Server.Interfaces.Registers.Customers
{
    /// <summary>
    /// Login for terminals; the password is keyed by hub.
    /// </summary>
    public interface ITerminal
    {
        #region Login

        /// <summary>
        /// Returns the matching login rows as a DataSet instead of a bool.
        /// </summary>
        DataSet CheckLogin(int OFF_Id, string Username, string Password);

        /// <summary>
        /// Updates the terminal's password.
        /// </summary>
        /// <param name="OFF_Id">Office id for the terminal.</param>
        /// <param name="HUB_Id">Hub id for the terminal.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>true if it was successful.</returns>
        bool UpdatePassword(int OFF_Id, int HUB_Id,
            string newPassword);

        /// <summary>
        /// Loads login settings by username before any password is checked.
        /// </summary>
        DataSet GetLoginSettings(int OFF_Id, string username);

        #endregion
    }
}
