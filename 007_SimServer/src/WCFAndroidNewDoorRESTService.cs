/*
 * A per-call WCF implementation of the Android door REST contract. Every operation hands straight
 * off to Type_A_MachineRESTServiceManager, so the shared photo zip and file paths are kept there.
 * A terminal should call GetPeopleInfo before GetPeoplePhotoFile, because the zip is built while
 * the people list is assembled.
 */
using System.ServiceModel;
using Interface.ServiceInterface;
using System.IO;
using Interface.Persistence;
using VELLENO.Common;

namespace SimServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class WCFAndroidNewDoorRESTService : IAndroidNewDoorRESTService
    {
        #region IAndroidNewDoorRESTService 成员

        public Stream GetPeoplePhotoFile()
        {
            // This returns null until some GetPeopleInfo call has zipped the photos.
            return Type_A_MachineRESTServiceManager.GetPeoplePhotoFile();
        }

        public peopleInfo GetPeopleInfo()
        {
            return Type_A_MachineRESTServiceManager.GetPeopleInfo();
        }

        #endregion

        public string TestString()
        {
            return "TestRESTful";
        }

        #region IAndroidNewDoorRESTService 成员


        public string UploadPhoto(Stream PhotoZipFile)
        {
            return Type_A_MachineRESTServiceManager.UploadPhoto(PhotoZipFile);
        }

       #endregion

        #region IAndroidNewDoorRESTService 成员


        public string UploadInfo(Stream Info)
        {
            //读取客户端发过来的Stream
            return Type_A_MachineRESTServiceManager.UploadInfo(Info);
        }

        #endregion

        #region IAndroidNewDoorRESTService 成员

        public string SendRealTime(Stream RealPic, string CardNumber, string RecordTime, string IP)
        {
            // The stream moves from first to last place in the arguments passed to the manager.
            return Type_A_MachineRESTServiceManager.SendRealTime(CardNumber, RecordTime, IP, RealPic);
        }

        #endregion

        #region IAndroidNewDoorRESTService 成员


        public Stream GetResource()
        {
            // GetResource always uses the GetResource_A zip variant.
            return Type_A_MachineRESTServiceManager.GetResource_A();
        }

        #endregion

        #region IAndroidNewDoorRESTService 成员


        public string UploadLog(Stream LogFile)
        {
            // This does not return until someone answers the save dialog on the server's main
            // form.
            return Type_A_MachineRESTServiceManager.UploadLog(LogFile);
        }

        #endregion
    }
}
