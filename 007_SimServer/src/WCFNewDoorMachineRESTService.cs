/*
 * Exposes the door machine REST service through WCF, with a new instance per call and concurrent
 * calls allowed. The photo download is served by NewDoorMachineRESTServiceManager.
 */
using Interface.ServiceInterface;
using System.ServiceModel;

using System.ServiceModel.Web;
using System.IO;

namespace SimServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class WCFNewDoorMachineRESTService : INewDoorMachineRESTService
    {
        public Stream GetPeoplePhotoFile()
        {
            return NewDoorMachineRESTServiceManager.GetPeoplePhotoFile();
        }

        public string TestString()
        {
            return "TestRESTful";
        }


        public void UploadPhoto(Stream PhotoZipFile)
        {
        }
    }
}
