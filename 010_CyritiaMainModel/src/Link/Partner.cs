/*
 * Holds a partner's id and name, both starting as empty strings rather than null.
 */
namespace Cyritia.Main.Model.Link {
    public class Partner {
        #region Props

        public string PartnerId { get; set; } = "";

        public string Name { get; set; } = "";

        #endregion

    }
}
