/*
 * Drives the reader-communication form's dialogs for patrol staff, fingerprints, network settings
 * and pictures, from button presses through to files in DeviceDir and rows in the database. Each
 * test seeds data, attaches a reader, opens the form and runs Detect before pressing a button.
 * Dialogs the form opens are handled inside an OnDialog callback that clears itself first, so it
 * runs for that dialog only. Queued Answers reply to the yes/no prompts the form shows afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PatrolCS.DataCom;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>FrmDataCom, part 2: patrol staff, fingerprints, network settings, pictures.</summary>
    public class DataComDialogTests : DataComTestsBase
    {
        /// <summary>
        /// Searches the whole control tree, including nested panels; Single throws if the name
        /// matches no text box or more than one.
        /// </summary>
        private static TextBox Box(Form f, string name) { return f.Controls.Find(name, true).OfType<TextBox>().Single(); }
        /// <summary>
        /// Looks only at the form's direct child buttons and clicks the first one whose caption
        /// matches exactly.
        /// </summary>
        private static void Press(Form f, string text) { f.Controls.OfType<Button>().First(b => b.Text == text).PerformClick(); }

        [Fact]
        public void PatrolStaff_DownloadedWithFingerprints_TooLongNamesReported()
        {
            EventRoute();
            // User 3's ten-character name is expected to be reported and left out of the download.
            // Of the two bindings, only the one for device 000002024 counts: the reader attached
            // below is type 00000202 plus number 4, so the 'other' row is ignored.
            Sql("INSERT INTO users (UserID, CardID, UserName) VALUES (3, '00B00003', '欧阳一二三四五六七八');" +
                "INSERT INTO fingeranduserbindinfo (ID, FingerIndex, UserID, DeviceID) VALUES (1, 5, 1, '000002024'), (2, 6, 1, 'other')");
            Attach("00000202", 4);
            OpenDataCom();
            Detect();
            Press("btn_PatrolMan");
            Assert.Equal("以下人员姓名过长，未下载到巡检器：欧阳一二三四五六七八", Messages.Last());
            // User 1 carries finger index 5 from its binding, and the unused positions in both
            // lines are 65535.
            Assert.Equal(new[] { "00B00001,3,5/65535/65535,张三", "00B00002,1,65535/65535/65535,李四" }, DeviceLines("inspectors.txt"));
        }

        [Fact]
        public void Fingerprints_BoundReadWrittenUnbound_ThenStaffDownloadOffered()
        {
            EventRoute();
            Attach("00000202", 4);
            // A template in slot 3 is the only slot the dialog is expected to list.
            DeviceFile("fingers/3.bin", "TEMPLATE");
            OpenDataCom();
            Detect();
            int operations = -1;
            OnDialog = f =>
            {
                OnDialog = null;
                DataGridView slots = f.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "3" }, slots.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                slots.Rows[0].Selected = true;
                f.Controls.OfType<ComboBox>().Single().SelectedValue = 2;
                Press(f, "绑定人员");
                Assert.Equal("李四", slots.Rows[0].Cells[1].Value);
                slots.Rows[0].Selected = true;
                Press(f, "读取指纹");
                // Deleting the reader's copy after the read shows that the write puts back the
                // template read earlier, which is checked after the dialog closes.
                File.Delete(Path.Combine(DeviceDir, "fingers/3.bin"));
                slots.Rows[0].Selected = true;
                Press(f, "写入指纹");
                slots.Rows[0].Selected = true;
                Press(f, "解除绑定");
                // Captured before Close, while the dialog still holds its count of changes.
                operations = ((FrmFingerInfo)f).IsOperate;
                f.Close();
            };
            // The No answers the offer to download staff that follows the fingerprint changes.
            Answers.Enqueue(DialogResult.No);
            Press("btn_Finger");
            Assert.Equal(3, operations);
            Assert.Equal("TEMPLATE\n", File.ReadAllText(Path.Combine(DeviceDir, "fingers/3.bin")));
            Assert.Equal(0, Count("SELECT COUNT(1) FROM fingeranduserbindinfo"));
            Assert.Equal("指纹已变更，是否下载巡检人员到巡检器？", Messages.Last());
            // Removes the Finger folder under the application directory, so later runs start
            // without stored templates.
            Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Finger"), true);
        }

        [Fact]
        public void NetworkSettings_WrittenAndShown_EmptyAddressAndBadPortRefused()
        {
            Attach("00000202", 4);
            OpenDataCom();
            Detect();
            OnDialog = f =>
            {
                OnDialog = null;
                Assert.IsType<FrmNetConfig>(f);
                // The first save, with every field empty, should fail on the address. The second
                // should fail on the non-numeric port. The third, with all fields filled, should
                // succeed.
                Press(f, "保存");
                Box(f, "txt_Url").Text = "patrol.example.org";
                Box(f, "txt_Port").Text = "port";
                Press(f, "保存");
                Box(f, "txt_Port").Text = "2500";
                Box(f, "txt_AccessPoint").Text = "cmnet";
                Box(f, "txt_UserName").Text = "guard";
                Box(f, "txt_Password").Text = "secret";
                Press(f, "保存");
            };
            Press("btn_SetNet");
            Assert.Equal(new[] { "服务器地址不能为空", "端口应为0～65535的数字", "操作成功" }, Messages);

            // A second dialog reads back what the reader now holds; its text boxes are captured
            // before closing.
            string[] shown = null;
            OnDialog = f =>
            {
                OnDialog = null;
                shown = new[] { "txt_Url", "txt_Port", "txt_AccessPoint", "txt_UserName", "txt_Password" }.Select(n => Box(f, n).Text).ToArray();
                f.Close();
            };
            Press("btn_GetConfigInfo");
            Assert.Equal(new[] { "patrol.example.org", "2500", "cmnet", "guard", "secret" }, shown);

            Attach("00000201", 4);
            // Clearing DevicePath makes the next Detect treat the type 00000201 reader as newly
            // attached. The queued No answers the prompt expected during that detection.
            Common.StatciDatacomHelper.DevicePath = "";
            Answers.Enqueue(DialogResult.No);
            Detect();
            OnDialog = f =>
            {
                OnDialog = null;
                // This reader type gets FrmNetConfigTp, which has auth and encryption fields and
                // writes key=value lines.
                Assert.IsType<FrmNetConfigTp>(f);
                Box(f, "txt_Url").Text = "10.0.0.1";
                Box(f, "txt_Port").Text = "9000";
                Box(f, "txt_Auth").Text = "WPA-PSK";
                Box(f, "txt_Encry").Text = "TKIP";
                Press(f, "保存");
            };
            Press("btn_SetNet");
            Assert.Contains("auth=WPA-PSK", DeviceLines("netconfig.txt"));
            Assert.Contains("url=10.0.0.1", DeviceLines("netconfig.txt"));
        }

        [Fact]
        public void Pictures_ListedFetchedLinkedShownAndDeleted()
        {
            EventRoute();
            Attach("00000201", 4);
            byte[] png;
            // A real 5×4 PNG, so that the size of the shown image can be checked.
            using (Bitmap bitmap = new Bitmap(5, 4))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            // The name is the time digits 20240501080000 followed by card 0000A001, which match
            // the origin row inserted below, so it links to record U1. The picture in folder
            // AABBCCDD matches no record.
            DeviceFile("files/0/linknull/index.lst", "202405010800000000A001");
            Directory.CreateDirectory(Path.Combine(DeviceDir, "files/0/AABBCCDD"));
            File.WriteAllBytes(Path.Combine(DeviceDir, "files/0/linknull/202405010800000000A001.jpg"), png);
            DeviceFile("files/0/index.lst", "AABBCCDD");
            DeviceFile("files/0/AABBCCDD/index.lst", "AABBCCDDunnamed");
            File.WriteAllBytes(Path.Combine(DeviceDir, "files/0/AABBCCDD/AABBCCDDunnamed.jpg"), png);
            Sql("INSERT INTO origin (UnsionID, CardID, Time, MeterID) VALUES ('U1', '0000A001', '2024-05-01 08:00:00', '000002014')");
            OpenDataCom();
            Detect();
            Size shown = Size.Empty;
            OnDialog = f =>
            {
                OnDialog = null;
                ListBox pictures = f.Controls.OfType<ListBox>().Single();
                Assert.Equal(new[] { "202405010800000000A001", "AABBCCDDunnamed" }, pictures.Items.Cast<string>());
                Press(f, "读取图片");
                pictures.SelectedIndex = 0;
                // Read after selecting the first item, which loads it into the picture box.
                shown = f.Controls.OfType<PictureBox>().Single().Image.Size;
                Press(f, "删除巡检器图片");
                Assert.Empty(pictures.Items);
                f.Close();
            };
            Press("btn_UploadPicture");
            Assert.Equal(new Size(5, 4), shown);
            // The linked picture carries U1 and the other one has no record id, ordered by
            // insertion.
            Assert.Equal("U1|202405010800000000A001.jpg,|AABBCCDDunnamed.jpg", string.Join(",", DbHelperList("SELECT UnsionID || '|' || PictureName FROM patrolrecordpictures ORDER BY OriginPicID")));
            Assert.False(File.Exists(Path.Combine(DeviceDir, "files/0/linknull/202405010800000000A001.jpg")));
            // Removes the fetched pictures so later runs start empty.
            Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pictures"), true);
        }
    }
}
