namespace Cyritia.Main.FileStorage.Retriever.Core;

public interface IOrderPodCreatorProvider
{
    // We need to send these values in real time so the driver can see the informaton in DriverPal
    bool CreateAndSavePodForFileStorageFileType(int OFF_Id, int DEA_Id,
 int FFT_Id,int DEL_Id);

    // We need to send these values in real time so the driver can see the informaton in DriverPal
    bool CreateAndSavePodForFileStorageFile(int OFF_Id, int DEA_Id,
        int FSF_Id, int DEL_Id);

    // We need to send these values in real time so the driver can see the informaton in DriverPal
    bool CreateAndSavePodForDeliveryAttachment(int OFF_Id, int DEA_Id,  int DEL_Id);
}
