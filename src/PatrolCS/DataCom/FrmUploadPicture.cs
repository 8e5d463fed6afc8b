/*
 * Lists the pictures held on the connected device, copies them into a Pictures folder under the
 * program directory, records each one in the database, shows a fetched copy and deletes pictures
 * from the device. ListPictures fills dicPicture with every picture name, without extension,
 * mapped to the folder type it came from. The fetch and delete buttons both loop over that
 * dictionary, so they act on every picture from the last listing, not on the list selection.
 * Fetching reads the time and card number out of the name to link the picture to a patrol record
 * when the name has that shape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PatrolCS.Common;
using PatrolDeviceSDK_V2;

namespace PatrolCS.DataCom
{
    /// <summary>
    /// 巡检图片：列出巡检器中的图片，读取到程序（图片名含拍摄时间和地址卡号时关联到巡检记录）并显示，可删除巡检器中的图片
    /// </summary>
    public partial class FrmUploadPicture : Form
    {
        /// <summary>
        /// Keys in dicPicture carry no extension, so this is appended whenever a picture is read,
        /// saved, shown or deleted.
        /// </summary>
        private const string ImgExtension = ".jpg";
        private FileHelper fileHelper = new FileHelper();
        /// <summary>
        /// 图片名及其所在目录类型：1 linknull，2 地址目录
        /// </summary>
        private Dictionary<string, int> dicPicture = new Dictionary<string, int>();
        /// <summary>
        /// An empty path means no device is available, and ListPictures stops after its error
        /// message.
        /// </summary>
        private string DevicePath { get { return StatciDatacomHelper.DevicePath; } }
        /// <summary>
        /// Device type number followed by device number; stored on every picture row and used when
        /// looking up the record's UnsionID.
        /// </summary>
        private string DeviceID { get { return StatciDatacomHelper.DeviceTypeNo + StatciDatacomHelper.DeviceNo; } }
        /// <summary>
        /// 图片保存目录：程序目录 Pictures
        /// </summary>
        private static string PictureDir { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pictures"); } }

        public FrmUploadPicture()
        {
            InitializeComponent();
        }

        private void FrmUploadPicture_Load(object sender, EventArgs e)
        {
            ListPictures();
        }

        /// <summary>
        /// Clears the dictionary and the list first, so pictures already deleted from the device do
        /// not stay listed.
        /// </summary>
        private void ListPictures()
        {
            dicPicture.Clear();
            lst_Pictures.Items.Clear();
            if (string.IsNullOrEmpty(DevicePath))
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("DataReport", "NotHasMeter"));
                return;
            }
            // A null result from the linknull folder counts as no pictures, and empty names are
            // skipped.
            foreach (string name in fileHelper.GetLinknullNoExtensionFileNames(DevicePath) ?? new string[0])
                if (name != "") dicPicture[name] = 1;
            // A name found in both folders is overwritten here with type 2, so it is later read
            // and deleted through the address folder.
            foreach (string name in fileHelper.GetLinkNoExtensionFileNames(DevicePath))
                if (name != "") dicPicture[name] = 2;
            foreach (string name in dicPicture.Keys)
                lst_Pictures.Items.Add(name);
        }

        /// <summary>
        /// Each picture is read, written to disk and added to the database in turn. An exception
        /// stops the loop and shows one failure message, while pictures handled before it stay
        /// saved and recorded.
        /// </summary>
        private void btn_Fetch_Click(object sender, EventArgs e)
        {
            try
            {
                // Has no effect when the folder already exists.
                Directory.CreateDirectory(PictureDir);
                PatrolCS.BLL.origin bllOrigin = new PatrolCS.BLL.origin();
                PatrolCS.BLL.patrolrecordpictures bll = new PatrolCS.BLL.patrolrecordpictures();
                foreach (KeyValuePair<string, int> picture in dicPicture)
                {
                    // Picks the device read call by the folder type stored while listing.
                    byte[] data = picture.Value == 1 ? fileHelper.GetLinknullPicture(DevicePath, picture.Key, ImgExtension) : fileHelper.GetLinkPicture(DevicePath, picture.Key, ImgExtension);
                    // Pictures that cannot be read are skipped without a row.
                    if (data == null) continue;
                    // An earlier file with the same name is overwritten.
                    File.WriteAllBytes(Path.Combine(PictureDir, picture.Key + ImgExtension), data);

                    //图片名：[地址目录8位]拍摄时间(yyyyMMddHHmmss)+地址卡号(8位)
                    PatrolCS.Model.patrolrecordpictures model = new PatrolCS.Model.patrolrecordpictures();
                    model.PictureName = picture.Key + ImgExtension;
                    model.DeviceID = DeviceID;
                    model.UnsionID = "";
                    // These defaults stay when the name does not hold a parsable time: the fetch
                    // time and an empty UnsionID.
                    model.TakeTime = DateTime.Now;
                    // Type 2 names start with the 8-character address folder, so the time starts
                    // at index 8. A type 2 name must be at least 30 characters long, with the time
                    // at 8–21 and the card number at 22–29. For type 1 the time is at 0–13 and the
                    // card at 14–21.
                    int start = picture.Value == 1 ? 0 : 8;
                    DateTime takeTime;
                    if (picture.Key.Length >= start + 22 && DateTime.TryParseExact(picture.Key.Substring(start, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out takeTime))
                    {
                        model.TakeTime = takeTime;
                        // The 8-character card number and the parsed time, formatted as yyyy-MM-dd
                        // HH:mm:ss, select the patrol record.
                        model.UnsionID = bllOrigin.GetUnsionID(DeviceID, picture.Key.Substring(start + 14, 8), takeTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    bll.Add(model);
                }
                PublicCS.MessageInfo(PublicCS.GetControlTxt("Common", "OpeSuccess"));
            }
            catch (Exception)
            {
                PublicCS.MessageError(PublicCS.GetControlTxt("Common", "OpeFailure"));
            }
        }

        private void lst_Pictures_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the path is empty, File.Exists returns false and the picture
            // box is cleared.
            string file = lst_Pictures.SelectedItem == null ? "" : Path.Combine(PictureDir, lst_Pictures.SelectedItem + ImgExtension);
            // The bytes are read first, so the file is closed before the image is built. Pictures
            // that were not fetched have no local file and show nothing.
            pic_Show.Image = File.Exists(file) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(file))) : null;
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // The confirmation shows the total count because every listed picture is deleted, not
            // only the selected one.
            if (dicPicture.Count == 0 || !PublicCS.MessageYesNo(string.Format(PublicCS.GetControlTxt("Common", "DeleteSelectedData"), dicPicture.Count))) return;
            foreach (KeyValuePair<string, int> picture in dicPicture)
                fileHelper.DeleteFile(DevicePath, picture.Key, picture.Value, ImgExtension);
            ListPictures();
        }
    }
}
