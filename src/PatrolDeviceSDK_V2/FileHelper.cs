/*
 * Reads patrol photo files from a device through FileSDK, using two layouts. Route one keeps an
 * index.lst under 0:/linknull/ listing extensionless names. Route two has 0:/index.lst listing
 * folders, each with its own index.lst of names. Callers get names from a listing method, then
 * fetch or delete a file by name plus extension. FileSDK.ReadDFile takes no file name, so every
 * read depends on the GetDFileInfo call just before it having picked the file. That pairing and
 * its order must be kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PatrolDeviceSDK_V2
{
    /// <summary>
    /// 文件辅助类，辅助读取巡检机中的巡检图片文件
    /// </summary>
    public class FileHelper
    {

        /// <summary>
        /// The single FileSDK instance used for every info, read and delete call this helper makes.
        /// </summary>
        private FileSDK fileSDK;

        public FileHelper()
        {
            this.fileSDK = new FileSDK();

            this.LinknullDir = "0:/linknull/";
            this.RootDir = "0:/";
            // Each ReadDFile call gets this 6000 ms limit.
            this.TimeOutMS = 6000;
        }


        /// <summary>
        /// 路一 文件夹
        /// </summary>
        string LinknullDir { get; set; }

        /// <summary>
        /// 路二文件夹 根目录
        /// </summary>
        string RootDir { get; set; }

        /// <summary>
        /// 超时毫秒
        /// </summary>
        UInt32 TimeOutMS { get; set; }

        /// <summary>
        /// 获取路一；记录图片没有扩展名的文件名
        /// </summary>
        /// <param name="devicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <returns>文件名数组，失败返回null</returns>
        public string[] GetLinknullNoExtensionFileNames(string devicePath)
        {
            //no extension file names
            string indexFileName = LinknullDir + "index.lst";

            UInt32 len;
            // A zero-length index counts as no names, and returns null just like a failed lookup.
            if (fileSDK.GetDFileInfo(devicePath, indexFileName, out len) && len != 0)
            {
                byte[] data = new byte[len];
                UInt32 n;
                // data is an out argument, so the array ReadDFile returns replaces the one
                // allocated above. The read's success flag and byte count are not checked here.
                fileSDK.ReadDFile(devicePath, out data, len, out n, TimeOutMS);

                // A zero first byte is treated as an empty or unreadable index.
                if (data [0] > 0  )
                {
                    string result = Encoding.ASCII.GetString(data);

                    char[] chars = "\r\n".ToCharArray();

                    // Splitting on both '\r' and '\n' and dropping empties handles CRLF, LF or CR
                    // line ends without producing blank names.
                    return result.Split(chars, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                    return null;
            }
            else
                return null;

        }


        /// <summary>
        /// 获取路一；某个文件特定后缀格式图片的数据
        /// </summary>
        /// <param name="devicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="fileNameNoExtension">没有后缀名的文件名，可以通过方法GetLinknullNoExtensionFileNames获得</param>
        /// <param name="imgExtension">文件后缀名，一般为.jpg</param>
        /// <returns>图片数据，失败返回null</returns>
        public byte[] GetLinknullPicture(string devicePath, string fileNameNoExtension, string imgExtension)
        {
            UInt32 len = 0;
            string targetFileName = LinknullDir + fileNameNoExtension + imgExtension;

            if (fileSDK.GetDFileInfo(devicePath, targetFileName, out len) && len != 0)
            {
                byte[] data = new byte[len];
                UInt32 n;
                // The file name comes from the GetDFileInfo call above. Data is returned only when
                // the read succeeded, returned exactly len bytes and has a nonzero first byte.
                bool isRead = fileSDK.ReadDFile(devicePath, out data, len, out n, TimeOutMS);

                if (isRead && n == len && data[0] > 0)
                {
                    return data;
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// 路二：获取记录图片没有扩展名的文件名；已去除linknull文件夹下的文件名
        /// </summary>
        /// <param name="devicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <returns>文件名数组</returns>
        public string[] GetLinkNoExtensionFileNames(string devicePath)
        {
            // The root index lists folder names, not picture names. Each folder's own index is
            // read in the loop below.
            string indexFileName = RootDir + "index.lst";
            UInt32 len;
            bool isGotINX = fileSDK.GetDFileInfo(devicePath, indexFileName, out len);

            //All file names exiting in the rooDir 
            List<string> allFileNameList = new List<string>();


            char[] chars = "\r\n".ToCharArray();

            // Unlike route one, a missing or empty index gives an empty array, never null.
            if (isGotINX &&  len != 0)
            {
                byte[] data = new byte[len];
                UInt32 n;
                fileSDK.ReadDFile(devicePath, out data, len, out n, TimeOutMS);

                if (data[0] > 0)
                {
                    string result = Encoding.ASCII.GetString(data);
                    if (!string.IsNullOrEmpty(result))
                    {
                        // Blank entries from CRLF pairs are skipped by the empty check below
                        // rather than by split options.
                        string[] folders = result.Split(chars);
                        for (int j = 0; j < folders.Length; j++)
                        {
                            string folder = folders[j];

                            if (!string.IsNullOrEmpty(folder))
                            {
                                // For example, a folder "abc" is looked up as "0:/abc/index.lst".
                                indexFileName = RootDir + folder + "/index.lst";
                                len = 0;
                                isGotINX = fileSDK.GetDFileInfo(devicePath, indexFileName, out len);
                                if ( isGotINX&& len != 0)
                                {
                                    data = new byte[len];
                                    n = 0;
                                    fileSDK.ReadDFile(devicePath, out data, len, out n, TimeOutMS);
                                    if (data[0] > 0)
                                    {
                                        string names = Encoding.ASCII.GetString(data);
                                        // Names from every folder are appended in root-index
                                        // order, with duplicates kept.
                                        allFileNameList.AddRange(names.Split(chars, StringSplitOptions.RemoveEmptyEntries));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return allFileNameList.ToArray();
        }

        /// <summary>
        /// 路二：获取某个文件特定后缀格式图片的数据
        /// </summary>
        /// <param name="devicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="fileNameNoExtension">没有后缀名的文件名，可以通过方法GetLinkNoExtensionFileNames获得</param>
        /// <param name="imgExtension">文件后缀名，一般为.jpg</param>
        /// <returns>图片数据，失败返回null</returns>
        public byte[] GetLinkPicture(string devicePath, string fileNameNoExtension, string imgExtension)
        {
            UInt32 len = 0; //字节长度
            // Throws ArgumentOutOfRangeException for names shorter than 8 characters. For example,
            // "abcdefgh12" with ".jpg" becomes "0:/abcdefgh/abcdefgh12.jpg".
            string targetFileName = RootDir + fileNameNoExtension.Substring(0, 8) + "/" + fileNameNoExtension + imgExtension; //图片通过当前路径加除mac地址外的文件夹加对应文件组成

            if (fileSDK.GetDFileInfo(devicePath, targetFileName, out len) && len != 0)
            {
                byte[] data = new byte[len];
                UInt32 n;
                bool isRead = fileSDK.ReadDFile(devicePath, out data, len, out n, TimeOutMS);

                if (isRead && n == len && data[0] > 0)
                {
                    return data;
                }
                else
                    return null;
            }
            else
                return null;
        }


        /// <summary>
        /// 删除巡检机中的图片文件
        /// </summary>
        /// <param name="devicePath">由函数EnumEventPatrolDevice以及GetDevicePath获得的设备指针</param>
        /// <param name="fileNameNoExtension">没有后缀名的文件名</param>
        /// <param name="fileType">读取巡检机文件中0:/0000/下图片的类型；fileType=1时Route1，fileType=2时Route2</param>
        /// <param name="imgExtension">文件后缀名，一般为.jpg</param>
        /// <returns>成功返回true</returns>
        public bool DeleteFile(string devicePath, string fileNameNoExtension, int fileType, string imgExtension)
        {
            string targetFileName = string.Empty;
            // A fileType other than 1 or 2 leaves targetFileName as string.Empty, which is still
            // passed to DeleteDFile.
            if (fileType == 2)
            {
                targetFileName = RootDir + fileNameNoExtension.Substring(0, 8) + "/" + fileNameNoExtension + imgExtension;
            }
            else if (fileType == 1)
            {
                targetFileName = LinknullDir + fileNameNoExtension + imgExtension;
            }

            // Returns whatever DeleteDFile reports. No listing or existence check is made first.
            return fileSDK.DeleteDFile(devicePath, targetFileName);
        }

        public bool DeleteAllFile(string devicePath)
        {
            // Sends the literal text "delete all" in place of a file path.
            return fileSDK.DeleteDFile(devicePath, "delete all");
        }
    }
}
