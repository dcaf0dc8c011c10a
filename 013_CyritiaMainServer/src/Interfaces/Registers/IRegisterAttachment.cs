/*
 * Saves attachments from a nullable list and loads one attachment's content as a byte array by
 * REA_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IRegisterAttachment
    {
        void Save(List<RegisterAttachment>? models);
        byte[] LoadAttachmentData(int OFF_Id, int REA_Id);
    }
}
