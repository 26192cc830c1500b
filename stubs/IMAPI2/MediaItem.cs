// Stand-in for the IMAPI2 media items (files to put on a disc image); see Interop.cs.
using System.IO;
using IMAPI2.Interop;

namespace IMAPI2.MediaItem
{
    public interface IMediaItem
    {
        bool AddToFileSystem(IFsiDirectoryItem rootItem);
    }

    public class FileItem : IMediaItem
    {
        private const long SectorSize = 2048;
        private string path;

        public FileItem(string path)
        {
            this.path = path;
            // 光盘按 2048 字节扇区占用空间
            long length = new FileInfo(path).Length;
            SizeOnDisc = (length + SectorSize - 1) / SectorSize * SectorSize;
        }

        public long SizeOnDisc { get; private set; }

        public bool AddToFileSystem(IFsiDirectoryItem rootItem)
        {
            rootItem.AddFile(path);
            return true;
        }
    }
}
