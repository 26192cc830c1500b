/*
 * Packs a folder tree or a single file into a zip archive with SharpZipLib, and unpacks archives
 * to disk or into memory. Zip picks the folder path or the file path. The folder path opens the
 * output archive, and ZipFileDirectory then recurses through subfolders, writing each folder as an
 * entry ending in "/" followed by its files, each read fully into memory. The UnZip overloads read
 * entries in order from a ZipInputStream. The two that write to disk check each target with
 * IsInsideFolder and skip entries that would land outside the target folder. Zip and
 * ZipFileDirectory report failure as false. The UnZip overloads let exceptions through, except
 * that the stream-based ones swallow those whose message contains "EOF".
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

namespace VELLENO.Common
{
    public class ZipManager
    {
        #region ZipFileDirectory
        /// <summary>
        /// Writes into a stream the caller owns and does not finish or close it. Entry names join
        /// ParentFolderName with the folder's own name, so the top call with "" gives names such as
        /// "data/" and "data/a.txt" for a folder named data. A failure while writing this folder's
        /// files sets the result to false, but subfolders are still walked. A false from any
        /// subfolder returns at once.
        /// </summary>
        public static bool ZipFileDirectory(string FolderToZip, ZipOutputStream s, string ParentFolderName)
        {
            if (!Directory.Exists(FolderToZip))
                return false;

            bool res = true;
            string[] folders, filenames;
            ZipEntry entry = null;
            FileStream fs = null;
            Crc32 crc = new Crc32();
            try
            {
                entry = new ZipEntry(Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip) + "/"));
                s.PutNextEntry(entry);
                s.Flush();

                filenames = Directory.GetFiles(FolderToZip);
                foreach (string file in filenames)
                {
                    // Each file is read whole into one buffer, so memory use grows with the
                    // largest file.
                    fs = File.OpenRead(file);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    string tempfile = Path.GetFileName(FolderToZip) + "/" + Path.GetFileName(file);
                    // The name starts with "/" when Path.GetFileName of the folder is empty, as
                    // for a path ending in a separator such as "C:\data\". The leading "/" is then
                    // dropped.
                    if (tempfile.StartsWith("/"))
                    {
                        tempfile = tempfile.Substring(1);
                    }

                    entry = new ZipEntry(Path.Combine(ParentFolderName, tempfile));
                    entry.DateTime = DateTime.Now;
                    entry.Size = fs.Length;

                    fs.Close();

                    crc.Reset();
                    crc.Update(buffer);

                    // The CRC-32 of the whole buffer is stored on the entry, along with its size,
                    // before PutNextEntry writes it. The shared Crc32 is reset first, so each
                    // file's value starts fresh.
                    entry.Crc = crc.Value;

                    s.PutNextEntry(entry);

                    s.Write(buffer, 0, buffer.Length);
                }
            }
            catch (Exception ex)
            {
                res = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                if (entry != null)
                {
                    entry = null;
                }
            }

            // Subfolders are listed outside the try, so an error here reaches the caller instead
            // of becoming false.
            folders = Directory.GetDirectories(FolderToZip);
            foreach (string folder in folders)
                if (!ZipFileDirectory(folder, s, Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip))))
                    return false;

            return res;
        }

        /// <summary>
        /// Creates or overwrites ZipedFile and uses compression level 6 with the given password.
        /// The archive is finished and closed after the recursive walk returns.
        /// </summary>
        public static bool ZipFileDirectory(string FolderToZip, string ZipedFile, string Password)
        {
            if (!Directory.Exists(FolderToZip))
                return false;

            ZipOutputStream s = new ZipOutputStream(File.Create(ZipedFile));
            s.SetLevel(6);
            s.Password = Password;

            bool res = ZipFileDirectory(FolderToZip, s, "");

            s.Finish();
            s.Close();

            return res;
        }
        #endregion

        #region ZipFile
        /// <summary>
        /// Unlike Zip, this method throws FileNotFoundException for a missing file; other errors
        /// give false. The archive holds one entry named by the file name alone, without its
        /// folder.
        /// </summary>
        public static bool ZipFile(string FileToZip, string ZipedFile, string Password)
        {
            if (!File.Exists(FileToZip))
            {
                throw new FileNotFoundException("指定要压缩的文件: " + FileToZip + " 不存在!");
            }
            FileStream fs = null;
            ZipOutputStream zipStream = null;
            ZipEntry ent = null;

            bool res = true;

            try
            {
                fs = File.OpenRead(FileToZip);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();

                fs = File.Create(ZipedFile);
                zipStream = new ZipOutputStream(fs);
                zipStream.Password = Password;
                ent = new ZipEntry(Path.GetFileName(FileToZip));
                zipStream.PutNextEntry(ent);
                zipStream.SetLevel(6);

                zipStream.Write(buffer, 0, buffer.Length);
            }
            catch
            {
                res = false;
            }
            finally
            {
                if (ent != null)
                {
                    ent = null;
                }
                // The zip stream is finished and closed whenever it was created, so a partly
                // written archive is still closed. fs is closed as well.
                if (zipStream != null)
                {
                    zipStream.Finish();
                    zipStream.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                GC.Collect();
                GC.Collect(1);
            }
            return res;
        }
        #endregion

        #region Zip
        /// <summary>
        /// A directory path is checked first. A path that is neither a directory nor a file returns
        /// false without creating an archive.
        /// </summary>
        public static bool Zip(string FileToZip, string ZipedFile, string Password)
        {
            if (Directory.Exists(FileToZip))
            {
                return ZipFileDirectory(FileToZip, ZipedFile, Password);
            }
            else if (File.Exists(FileToZip))
            {
                return ZipFile(FileToZip, ZipedFile, Password);
            }
            return false;

        }
        #endregion


        #region UnZip
        /// <summary>
        /// Both paths are made absolute, and the base gets a trailing separator so that a sibling
        /// with a longer name does not match. With folder "C:\out", "C:\output\x" fails the test
        /// while "C:\out\x" passes. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string baseDir = Path.GetFullPath(folder);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns without doing anything when the archive file is missing, and creates the target
        /// folder if needed. There is no catch, so a read or write error reaches the caller after
        /// the finally has closed both streams.
        /// </summary>
        public static void UnZip(string FileToUpZip, string ZipedFolder, string Password)
        {
            if (!File.Exists(FileToUpZip))
            {
                return;
            }

            if (!Directory.Exists(ZipedFolder))
            {
                Directory.CreateDirectory(ZipedFolder);
            }

            ZipInputStream s = null;
            ZipEntry theEntry = null;
            string fileName;
            FileStream streamWriter = null;
            try
            {
                s = new ZipInputStream(File.OpenRead(FileToUpZip));
                s.Password = Password;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (theEntry.Name != String.Empty)
                    {
                        fileName = Path.Combine(ZipedFolder, theEntry.Name);
                        // Entries whose combined path resolves outside ZipedFolder, for example
                        // names containing "..", are skipped without error.
                        if (!IsInsideFolder(ZipedFolder, fileName))
                        {
                            continue;
                        }
                        // A name ending in a slash is a folder entry: the folder is created and no
                        // data is read for it.
                        if (fileName.EndsWith("/") || fileName.EndsWith("\\"))
                        {
                            Directory.CreateDirectory(fileName);
                            continue;
                        }
                        // File.Create overwrites an existing file. The parent folder is created
                        // first, since an archive need not hold entries for its directories.
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                        streamWriter = File.Create(fileName);
                        // The copy loop moves data in 2048-byte blocks, writing only the count
                        // Read returned. It stops when Read returns 0, which ends the current
                        // entry.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                        streamWriter = null;
                    }
                }
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
                if (theEntry != null)
                {
                    theEntry = null;
                }
                if (s != null)
                {
                    s.Close();
                    s = null;
                }
                GC.Collect();
                GC.Collect(1);
            }
        }

        /// <summary>
        /// Works like the file overload, with three differences. Entries named "last" are skipped.
        /// Parent folders of files are not created, so a file whose folder does not exist yet
        /// fails. Exceptions whose message contains "EOF" are swallowed, keeping the files already
        /// written; other exceptions are rethrown after the finally closes the streams.
        /// </summary>
        public static void UnZip(Stream stream, string ZipedFolder, string Password)
        {
            if (!Directory.Exists(ZipedFolder))
            {
                Directory.CreateDirectory(ZipedFolder);
            }

            ZipInputStream s = null;
            ZipEntry theEntry = null;
            string fileName;
            FileStream streamWriter = null;
            int size = 0;
            byte[] data = new byte[65535];
            try
            {
                s = new ZipInputStream(stream);
                s.Password = Password;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (theEntry.Name != String.Empty && theEntry.Name != "last")
                    {
                        fileName = Path.Combine(ZipedFolder, theEntry.Name);
                        if (!IsInsideFolder(ZipedFolder, fileName))
                        {
                            continue;
                        }

                        if (fileName.EndsWith("/") || fileName.EndsWith("\\"))
                        {
                            Directory.CreateDirectory(fileName);
                            continue;
                        }
                        streamWriter = File.Create(fileName);

                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                        streamWriter = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                if (Ex.Message.IndexOf("EOF") == -1)
                {
                    throw Ex;
                }
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
                if (theEntry != null)
                {
                    theEntry = null;
                }
                if (s != null)
                {
                    s.Close();
                    s = null;
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Reads every file entry into memory, keyed by the entry name as stored, with no path
        /// check because nothing is written to disk. Folder entries, entries named "last" and
        /// entries with no data are left out. A repeated name makes Dictionary.Add throw, and that
        /// exception goes through the same "EOF" filter as any other error.
        /// </summary>
        public static Dictionary<string, List<byte>> UnZip(Stream stream)
        {
            ZipInputStream s = null;
            ZipEntry theEntry = null;
            string fileName;
            int size = 0;
            byte[] data = new byte[65535];

            Dictionary<string, List<byte>> retValue = new Dictionary<string, List<byte>>();
            try
            {
                s = new ZipInputStream(stream);
                s.Password = string.Empty;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (theEntry.Name != String.Empty && theEntry.Name != "last")
                    {
                        fileName = theEntry.Name;

                        if (fileName.EndsWith("/") || fileName.EndsWith("\\"))
                        {
                            continue;
                        }

                        List<byte> tmpList = new List<byte>();

                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                // A full read adds the whole buffer; a shorter read copies only
                                // its first size bytes, so leftover bytes from an earlier, longer
                                // read are not added. For example, after a 65535-byte read and a
                                // 100-byte read, the entry has gained exactly 65635 bytes.
                                if (size == data.Length)
                                {
                                    tmpList.AddRange(data);
                                }
                                else
                                {
                                    byte[] tmpData = new byte[size];
                                    Array.Copy(data, tmpData, size);
                                    tmpList.AddRange(tmpData);
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (tmpList.Count > 0)
                        {
                            retValue.Add(fileName, tmpList);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                if (Ex.Message.IndexOf("EOF") == -1)
                {
                    throw Ex;
                }
            }
            finally
            {
                if (theEntry != null)
                {
                    theEntry = null;
                }
                if (s != null)
                {
                    s.Close();
                    s = null;
                }
                GC.Collect();
            }
            return retValue;
        }
        #endregion
    }
}
