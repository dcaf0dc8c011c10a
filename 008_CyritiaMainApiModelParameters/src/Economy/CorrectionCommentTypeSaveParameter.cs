/*
 * Wraps one CorrectionCommentType instance in mod, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CorrectionCommentTypeSaveParameter
    {
        public CorrectionCommentType mod { get; set; }
    }
}
