/*
 * Declares how an EmailOrderAiImporter is created for an OFF_Id and a Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.EmailOrderAi
{
    public interface IEmailOrderAiImporterFactory
    {
        EmailOrderAiImporter Create(int OFF_Id, Delivery delivery);
    }
}
