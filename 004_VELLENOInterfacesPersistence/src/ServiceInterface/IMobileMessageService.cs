/*
 * WCF service contract for text messages: reading the available quantity, sending to one number or
 * as a batch, and reading or resetting the message setting. Each method is a call to the remote
 * service.
 */
using System.ServiceModel;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.Interfaces.ServiceInterface
{
    /// <summary>
    /// SMS service of the legacy server (net.tcp .../WCFMobileMessageService).
    /// </summary>
    [ServiceContract]
    public interface IMobileMessageService
    {
        [OperationContract]
        int GetAvailableQTY();

        [OperationContract]
        bool SendSingle(string MobilePhone, string Content);

        [OperationContract]
        bool SendBatch(string MobilePhone, string Content);

        [OperationContract]
        MobileMessageSetting GetMessageSetting();

        [OperationContract]
        void ResetMessageSetting();

        [OperationContract]
        string TestString();
    }
}
