/*
 * Lists and reads image files on a device through FileSDK, and deletes them. Two areas are used: a
 * flat one under "0:/linknull/", and one under "0:/" whose root index.lst names subdirectories,
 * each with its own index.lst. A read first asks GetDFileInfo for the file length, then calls
 * ReadDFile with a buffer of that length and a 6000 ms timeout. ReadDFile receives no file path,
 * so in this class it always directly follows a successful GetDFileInfo for the file being read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using GARSALIO.PatrolSDK;

namespace GARSALIO.PatrolSDK
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    public class FileOperator
    {
        /// <summary>
        ///初始化文件操作对象
        /// </summary>
        public FileOperator()
        {
            fileSDK = new FileSDK();
            LinknullDir = "0:/linknull/";
            RootDir = "0:/";
            TimeOutMS = 6000;
        }

        /// <summary>
        /// A single instance shared by every method, so each GetDFileInfo and the ReadDFile after
        /// it go through the same object.
        /// </summary>
        private FileSDK fileSDK { get; set; }
        private string LinknullDir { get; set; }
        private string RootDir { get; set; }
        private uint TimeOutMS { get; set; }

        /// <summary>
        /// 获取联联(随机区)不带有文扩展名的文件名列表
        /// </summary>
        /// <param name="devicePath"></param>
        /// <returns></returns>
        public List<string> GetLinknullNoExtensionFileNames(string devicePath, string nameType = "")
        {
            string filePath = this.LinknullDir + "index.lst";

            uint fileLength = 0;
            bool rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
            if (!rt)
            {
                // Up to five retries after the first failure, six attempts in all; the loop stops
                // at the first success.
                for (int i = 0; i < 5; i++)
                {
                    rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
                    if (rt)
                    {
                        break;
                    }
                }
            }

            List<string> fileList = new List<string>();
            if (rt && fileLength != 0)
            {
                byte[] fileBuffer = new byte[fileLength];
                uint readLength = 0;
                this.fileSDK.ReadDFile(devicePath, out fileBuffer, fileLength, out readLength, TimeOutMS);
                // A zero first byte is treated as no content, and the empty list is returned.
                if (fileBuffer[0] > 0)
                {
                    string content = System.Text.Encoding.ASCII.GetString(fileBuffer);
                    char[] chArr = "\r\n".ToCharArray();

                    // Splitting on both '\r' and '\n' with empty entries removed gives one name
                    // per line for either CRLF or LF line ends.
                    fileList = content.Split(chArr, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (nameType == "2")
                    {
                        //short name
                        for (int j = 0; j < fileList.Count; j++)
                        {
                            // Keeps the first 22 characters; an entry shorter than 22 makes
                            // Substring throw ArgumentOutOfRangeException.
                            if (!string.IsNullOrEmpty(fileList[j])) fileList[j] = fileList[j].Substring(0, 22);
                        }
                    }
                }
            }
            return fileList;
        }

        public Image GetLinknullPicture(string devicePath, string fileNameNoExtension, string imgExtension)
        {
            uint fileLength = 0;
            string filePath = this.LinknullDir + fileNameNoExtension + imgExtension;
            bool rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
            if (!rt)
            {
                for (int i = 0; i < 5; i++)
                {
                    rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
                    if (rt)
                    {
                        break;
                    }
                }
            }
            if (rt && fileLength != 0)
            {
                byte[] fileBuffer = new byte[fileLength];
                uint readLength = 0;
                this.fileSDK.ReadDFile(devicePath, out fileBuffer, fileLength, out readLength, TimeOutMS);
                if (fileBuffer[0] > 0)
                {
                    MemoryStream ms = new MemoryStream(fileBuffer);
                    Image img;
                    // A GDI+ Bitmap built from a stream needs that stream for as long as it lives,
                    // so it is copied into a new Bitmap that does not; that lets the stream be
                    // disposed before returning.
                    using (Image source = new System.Drawing.Bitmap(ms)) img = new System.Drawing.Bitmap(source);
                    ms.Dispose();
                    ms.Close();
                    return img;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取联扑(管理区)不带有文扩展名的文件名列表
        /// </summary>
        /// <param name="devicePath"></param>
        /// <returns></returns>
        public List<string> GetLinkNoExtensionFileNames(string devicePath, string nameType = "1")
        {
            string filePath = this.RootDir + "index.lst";
            uint fileLength = 0;
            bool rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
            if (!rt)
            {
                for (int i = 0; i < 5; i++)
                {
                    rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
                    if (rt)
                    {
                        break;
                    }
                }
            }

            List<string> fileList = new List<string>();
            char[] chArr = "\r\n".ToCharArray();
            if (rt && fileLength != 0)
            {
                byte[] fileBuffer = new byte[fileLength];
                uint readLength = 0;
                this.fileSDK.ReadDFile(devicePath, out fileBuffer, fileLength, out readLength, TimeOutMS);
                if (fileBuffer[0] > 0)
                {
                    string content = System.Text.Encoding.ASCII.GetString(fileBuffer);
                    if (!string.IsNullOrEmpty(content))
                    {
                        // This split keeps empty entries, so "A\r\nB" gives "A", "", "B", and the
                        // empty one is skipped below.
                        var subDirs = content.Split(chArr);
                        for (int i = 0; i < subDirs.Length; i++)
                        {
                            var subDir = subDirs[i];
                            if (!string.IsNullOrEmpty(subDir))
                            {
                                filePath = string.Format(@"{0}{1}/index.lst", this.RootDir, subDir);
                                fileLength = 0;
                                // Each subdirectory list gets a single attempt with no retries; a
                                // failure or an empty file just skips that subdirectory.
                                rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
                                if (rt && fileLength != 0)
                                {
                                    fileBuffer = new byte[fileLength];
                                    readLength = 0;
                                    this.fileSDK.ReadDFile(devicePath, out fileBuffer, fileLength, out readLength, TimeOutMS);
                                    if (fileBuffer[0] > 0)
                                    {
                                        string fileSection = System.Text.Encoding.ASCII.GetString(fileBuffer);
                                        fileList.AddRange(fileSection.Split(chArr, StringSplitOptions.RemoveEmptyEntries).ToList());
                                    }
                                }
                            }
                        }
                        if (nameType == "2")
                        {
                            //long name
                            for (int i = 0; i < fileList.Count; i++)
                            {
                                // Keeps the first 38 characters of each collected entry; an entry
                                // shorter than 38 makes Substring throw.
                                if (!string.IsNullOrEmpty(fileList[i])) fileList[i] = fileList[i].Substring(0, 38);
                            }
                        }
                    }
                }
            }
            return fileList;
        }

        public Image GetLinkPicture(string devicePath, string fileNameNoExtension, string imgExtension)
        {
            uint fileLength = 0;
            // The first 8 characters of the name choose the subdirectory, so "ABCDEFGH_01" with
            // ".jpg" becomes "0:/ABCDEFGH/ABCDEFGH_01.jpg"; a name under 8 characters throws.
            string filePath = this.RootDir + fileNameNoExtension.Substring(0, 8) + @"/" + fileNameNoExtension + imgExtension;
            bool rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
            if (!rt)
            {
                for (int i = 0; i < 5; i++)
                {
                    rt = this.fileSDK.GetDFileInfo(devicePath, filePath, out fileLength);
                    if (rt)
                    {
                        break;
                    }
                }
            }
            if (rt && fileLength != 0)
            {
                byte[] fileBuffer = new byte[fileLength];
                uint readLength = 0;
                this.fileSDK.ReadDFile(devicePath, out fileBuffer, fileLength, out readLength, TimeOutMS);
                if (fileBuffer[0] > 0)
                {
                    MemoryStream ms = new MemoryStream(fileBuffer);
                    Image img;
                    using (Image source = new System.Drawing.Bitmap(ms)) img = new System.Drawing.Bitmap(source);
                    ms.Dispose();
                    ms.Close();
                    return img;
                }
            }

            return null;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="devicePath"></param>
        /// <param name="fileNameNoExtension"></param>
        /// <param name="fileType">1=日记本  2=打卡机</param>
        /// <param name="imgExtension"></param>
        /// <returns></returns>
        public bool DeleteFile(string devicePath, string fileNameNoExtension, int fileType, string imgExtension)
        {
            string filePath = string.Empty;
            // Type 2 builds the subdirectory path the same way GetLinkPicture does, and type 1
            // builds the flat linknull path. Any other value leaves the path empty, and
            // DeleteDFile is still called with it.
            if (fileType == 2)
            {
                filePath = this.RootDir + fileNameNoExtension.Substring(0, 8) + @"/" + fileNameNoExtension + imgExtension;
            }
            else if (fileType == 1)
            {
                filePath = this.LinknullDir + fileNameNoExtension + imgExtension;
            }
            return this.fileSDK.DeleteDFile(devicePath, filePath);
        }

        /// <summary>
        /// 删除所有文件
        /// </summary>
        /// <param name="devicePath"></param>
        /// <returns></returns>
        public bool DeleteAllFile(string devicePath)
        {
            // Sends the fixed text "delete all" in the file-path argument instead of a built path.
            return this.fileSDK.DeleteDFile(devicePath, "delete all");
        }
    }

}
