// Stand-in for the IMAPI2 disc-burning COM interop (Windows imapi2.dll / imapi2fs.dll). Burning is a device's
// job and there is none here: the disc master lists no recorders, so callers report "no burner found";
// every member that would need a recorder or a disc throws COMException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IMAPI2.Interop
{
    [Flags]
    public enum FsiFileSystems
    {
        FsiFileSystemNone = 0,
        FsiFileSystemISO9660 = 1,
        FsiFileSystemJoliet = 2
    }

    public delegate void DiscFormat2Erase_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In] int elapsedSeconds, [In] int estimatedTotalSeconds);

    // named by the ComEventInterface attributes of the event interfaces
    class DiscFormat2Data_EventProvider { }
    class DiscFormat2Erase_EventProvider { }
    class DFileSystemImage_EventProvider { }
    class DFileSystemImageImport_EventProvider { }
    class DWriteEngine2_EventProvider { }

    public interface MsftDiscMaster2 : IEnumerable { }

    public class MsftDiscMaster2Class : MsftDiscMaster2
    {
        public IEnumerator GetEnumerator()
        {
            // Always empty, whereas the real disc master enumerates the unique IDs of the
            // installed recorders, so a loop over it here never reaches InitializeDiscRecorder.
            return new List<string>().GetEnumerator();
        }
    }

    public interface MsftDiscRecorder2
    {
        void InitializeDiscRecorder(string recorderUniqueId);
        void EjectMedia();
    }

    public class MsftDiscRecorder2Class : MsftDiscRecorder2
    {
        public void InitializeDiscRecorder(string recorderUniqueId)
        {
            throw NoRecorder.Error();
        }

        public void EjectMedia()
        {
            throw NoRecorder.Error();
        }
    }

    public interface IDiscFormat2DataEventArgs
    {
        int StartLba { get; }
        int SectorCount { get; }
        int LastWrittenLba { get; }
    }

    public interface MsftDiscFormat2Data : DiscFormat2Data_Event
    {
        MsftDiscRecorder2 Recorder { get; set; }
        string ClientName { get; set; }
        bool ForceMediaToBeClosed { get; set; }
        int TotalSectorsOnMedia { get; }
        bool IsRecorderSupported(MsftDiscRecorder2 recorder);
        void Write(IStream data);
    }

    public class MsftDiscFormat2DataClass : MsftDiscFormat2Data
    {
        public event DiscFormat2Data_EventHandler Update;
        public MsftDiscRecorder2 Recorder { get; set; }
        public string ClientName { get; set; }
        public bool ForceMediaToBeClosed { get; set; }

        public int TotalSectorsOnMedia
        {
            get { throw NoRecorder.Error(); }
        }

        public bool IsRecorderSupported(MsftDiscRecorder2 recorder)
        {
            // Fixed at false for every recorder, whereas the real call reports whether that
            // recorder can write data discs.
            return false;
        }

        public void Write(IStream data)
        {
            throw NoRecorder.Error();
        }
    }

    public interface IFsiDirectoryItem
    {
        void AddFile(string path);
    }

    public interface IFileSystemImageResult
    {
        IStream ImageStream { get; }
    }

    public interface MsftFileSystemImage
    {
        FsiFileSystems FileSystemsToCreate { get; set; }
        string VolumeName { get; set; }
        IFsiDirectoryItem Root { get; }
        void ChooseImageDefaults(MsftDiscRecorder2 recorder);
        IFileSystemImageResult CreateResultImage();
    }

    public class MsftFileSystemImageClass : MsftFileSystemImage, IFsiDirectoryItem
    {
        private readonly List<string> Files = new List<string>();
        public FsiFileSystems FileSystemsToCreate { get; set; }
        public string VolumeName { get; set; }

        public IFsiDirectoryItem Root
        {
            get { return this; }
        }

        /// <summary>
        /// Takes only a path and just records it; the real directory item's AddFile also takes the
        /// file's content as a stream.
        /// </summary>
        public void AddFile(string path)
        {
            Files.Add(path);
        }

        public void ChooseImageDefaults(MsftDiscRecorder2 recorder)
        {
            throw NoRecorder.Error();
        }

        public IFileSystemImageResult CreateResultImage()
        {
            throw NoRecorder.Error();
        }
    }

    static class NoRecorder
    {
        public static COMException Error()
        {
            return new COMException("No disc recorder in this stand-in.");
        }
    }
}
