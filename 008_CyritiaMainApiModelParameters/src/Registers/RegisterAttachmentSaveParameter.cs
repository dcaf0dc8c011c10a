/*
 * Wraps a List of RegisterAttachment in models, which is null, not empty, until assigned.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class RegisterAttachmentSaveParameter
    {
        public List<RegisterAttachment> models { get; set; }
    }
}
