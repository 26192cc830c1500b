using System.ServiceModel;

namespace VELLENO.Interfaces.ServiceInterface
{
    /// <summary>
    /// System service of the legacy server (net.tcp .../WCFSystemService).
    /// </summary>
    [ServiceContract]
    public interface ISystemService
    {
        [OperationContract]
        string TestString();

        [OperationContract]
        string GetLogContent(string FileName);
    }
}
