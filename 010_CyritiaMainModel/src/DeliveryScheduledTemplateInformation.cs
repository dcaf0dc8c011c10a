/*
 * Copies one DataRow into the id, scheduled-template id and template name, plus the inherited
 * OFF_Id; each column is cast directly, so a missing or null column throws.
 */
namespace Cyritia.Main.Model
{
    public class DeliveryScheduledTemplateInformation : ModelBase
    {
        public int DEL_Id { get; set; }
        public int DEL_Id_ScheduledTemplate { get; set; }
        public string? DEL_TemplateName { get; set; }

        public void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEL_Id = (int)dr["DEL_Id"];
            DEL_Id_ScheduledTemplate = (int)dr["DEL_Id_ScheduledTemplate"];
            DEL_TemplateName = (string)dr["DEL_TemplateName"];
        }
    }
}
