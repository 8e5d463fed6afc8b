/*
 * Exercises the GARSALIO.PatrolSDK classes on a reader that the test helpers set up. Attach gives
 * the reader a type code and device ID, and DeviceFile and DeviceDir put files in its directory.
 * DeviceLines reads back what the SDK wrote. The tests cover device identity, clock, names, spots,
 * inspectors, event and GPS records, picture files, finger templates, enumeration by protocol and
 * port, and the non-public NoDriverStick class reached through reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GARSALIO.PatrolSDK;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>The other SDK version (006) against the stand-in reader.</summary>
    public class GarsalioSdkTests : TestBase
    {
        /// <summary>
        /// These tests use no database, so the base class is told not to create one.
        /// </summary>
        public GarsalioSdkTests() : base(createDatabase: false) { }

        [Fact]
        public void EventDeviceSDK_DeviceCallsSpotsInspectorsNamesAndRecords()
        {
            EventDeviceSDK sdk = new EventDeviceSDK();
            // Enumeration before Attach finds no reader, so the count is 0.
            Assert.Equal(0u, sdk.EnumEventPatrolDevice());
            Attach("00000201", 55);
            // The returned records below show inspector card 0xD001 from this line, event 2 and,
            // once GPS is enabled, latitude 200.
            DeviceFile("records.txt", "2024-06-01 12:00:00,0000C001,0000D001,0,2,100,200");
            DeviceFile("crash.txt", "2024-06-01 11:00:00");
            Assert.Equal(1u, sdk.EnumEventPatrolDevice());
            string path = sdk.GetDevicePath(0);
            Assert.Equal(55u, sdk.GetDeviceID(path));
            uint type;
            // The type string "00000201" reads back as 0x201.
            Assert.True(sdk.GetDeviceType(path, out type) && type == 0x201);
            Assert.True(sdk.SetDeviceTime(path, new DateTime(2030, 1, 2, 3, 4, 5)));
            DateTime clock;
            Assert.True(sdk.GetDeviceTime(path, out clock));
            // The device clock keeps running after it is set, so a reading up to 3 seconds later
            // passes.
            Assert.InRange((clock - new DateTime(2030, 1, 2, 3, 4, 5)).TotalSeconds, 0, 3);
            Assert.StartsWith("V1.0", sdk.GetVersionString(path));
            Assert.Equal(10000u, sdk.GetRecordCapacity(path));
            uint read;
            // Asking for up to 10 crash records from index 0 returns the single line written to
            // crash.txt.
            Assert.Equal(new DateTime(2024, 6, 1, 11, 0, 0), sdk.GetCrashRecord(path, 0, 10, out read).Single());
            Assert.Equal(1u, sdk.GetRecordCount(path));

            Assert.True(sdk.SetLineName(path, 0, "西区"));
            Assert.True(sdk.SetEventName(path, 0, new[] { "正常", "损坏" }));
            Assert.True(sdk.SetSpotInfo(path, 0, new EventDeviceSDK.SPOT_INFO { CardNumber = 0xC001, SpotName = "大门", EventList = new ushort[] { 1 } }));
            Assert.True(sdk.SetInspectorInfo(path, 0, new EventDeviceSDK.INSPECTOR_INFO { name = "李四", CardNumber = 0xD001, AuthenticationType = 1, FingerNo = new ushort[3] }));
            Assert.True(sdk.SetCurrentInspector(path, 0));
            Assert.Equal(new[] { "西区" }, DeviceLines("route.txt"));
            Assert.Equal(new[] { "正常", "损坏" }, DeviceLines("events.txt"));
            // The spot is written as its card in eight hex digits, then 0, the name and its event
            // list.
            Assert.Equal(new[] { "0000C001,0,大门,1" }, DeviceLines("spots.txt"));
            EventDeviceSDK.SPOT_INFO spot;
            Assert.True(sdk.GetSpotInfo(path, 0, out spot) && spot.CardNumber == 0xC001);
            EventDeviceSDK.INSPECTOR_INFO man;
            Assert.True(sdk.GetInspectorInfo(path, 0, out man) && man.CardNumber == 0xD001);

            EventDeviceSDK.RECORD[] records;
            Assert.True(sdk.GetEventRecord(path, 0, out records));
            Assert.Equal(0xD001u, records.Single().IDOfInspector);
            Assert.Equal(2, records[0].EventList[0]);
            // The reader is attached again as type 0x202 with GPS under the same ID 55. The same
            // path then serves GPS records.
            Attach("00000202", 55, gps: true);
            EventDeviceSDK.GPSRECORD[] gps;
            Assert.True(sdk.GetGpsEventRecord(path, 0, out gps));
            Assert.Equal(200, gps.Single().latitude);
            // Index 1 is past the single record, so the read fails.
            Assert.False(sdk.GetGpsEventRecord(path, 1, out gps));
            Assert.True(sdk.ClearCrashRecord(path) && sdk.ClearRecord(path));
            Assert.Equal(0u, sdk.GetRecordCount(path));
        }

        [Fact]
        public void FileOperator_ListsCutsNamesReadsImagesAndDeletes()
        {
            Attach();
            // The names are 26 and 24 characters long, both longer than the 22 kept by the cut
            // listing below.
            string longName = "20240601120000A0B1C2D3E4F5", picture = "20240601120500B0B1C2D3E4";
            DeviceFile("files/0/linknull/index.lst", longName, picture);
            using (Bitmap bitmap = new Bitmap(4, 3))
            using (MemoryStream png = new MemoryStream())
            {
                bitmap.Save(png, ImageFormat.Png);
                // Linked pictures live in a folder named by its card, AABBCCDD, with its own
                // index.lst.
                Directory.CreateDirectory(Path.Combine(DeviceDir, "files/0/AABBCCDD"));
                File.WriteAllBytes(Path.Combine(DeviceDir, "files/0/linknull/" + picture + ".png"), png.ToArray());
                File.WriteAllBytes(Path.Combine(DeviceDir, "files/0/AABBCCDD/AABBCCDD01.png"), png.ToArray());
            }
            DeviceFile("files/0/index.lst", "AABBCCDD");
            DeviceFile("files/0/AABBCCDD/index.lst", "AABBCCDD01");
            FileOperator files = new FileOperator();
            string path = new EventDeviceSDK().GetDevicePath(0);

            // The listings can include empty strings, so those are filtered out before comparing.
            Assert.Equal(new[] { longName, picture }, files.GetLinknullNoExtensionFileNames(path).Where(n => n != ""));
            // With "2", every name is cut to its first 22 characters.
            Assert.Equal(new[] { longName.Substring(0, 22), picture.Substring(0, 22) }, files.GetLinknullNoExtensionFileNames(path, "2").Where(n => n != ""));
            Assert.Equal(new[] { "AABBCCDD01" }, files.GetLinkNoExtensionFileNames(path).Where(n => n != ""));
            Assert.Equal(new Size(4, 3), files.GetLinknullPicture(path, picture, ".png").Size);
            Assert.Equal(new Size(4, 3), files.GetLinkPicture(path, "AABBCCDD01", ".png").Size);
            // A name with no file on the reader gives null, not an exception.
            Assert.Null(files.GetLinknullPicture(path, "missing", ".png"));

            // Deleting with 1 removes the picture from the linknull listing while the long name
            // stays.
            Assert.True(files.DeleteFile(path, picture, 1, ".png"));
            Assert.Equal(new[] { longName }, files.GetLinknullNoExtensionFileNames(path).Where(n => n != ""));
            Assert.True(files.DeleteAllFile(path));
            // No filter is needed here: after DeleteAllFile the listing holds not even empty
            // entries.
            Assert.Empty(files.GetLinkNoExtensionFileNames(path));
        }

        [Fact]
        public void FingerOperator_StatusTemplatesFreeSlotsAndClear()
        {
            Attach("00000202");
            FingerOperator finger = new FingerOperator { DevicePath = new EventDeviceSDK().GetDevicePath(0) };
            // Templates go into slots 0 and 2.
            Assert.True(finger.SetDeviceFingerInfo(0, new byte[] { 9, 8 }));
            Assert.True(finger.SetDeviceFingerInfo(2, new byte[] { 7 }));
            byte[] status = new byte[32];
            Assert.True(finger.GetFingerStatus(status));
            // Status byte 0 is 5, binary 101, with bits 0 and 2 set for the two filled slots.
            Assert.Equal(5, status[0]);
            byte[] data;
            Assert.True(finger.GetFingerData(2, out data));
            Assert.Equal(new byte[] { 7 }, data);
            int[] slots = finger.GetAllFingerIndexStatusList();
            // The slot list marks filled slots with 1: slots 0 and 2 are filled, 1 and 3 free.
            Assert.Equal(new[] { 1, 0, 1, 0 }, slots.Take(4));
            Assert.True(finger.ClearDeviceAllFingers());
            // After clearing, the template in slot 2 can no longer be read.
            Assert.False(finger.GetFingerData(2, out data));
        }

        [Fact]
        public void SerialPortSDK_EnumeratesReadersByProtocolAndPort()
        {
            SerialPortSDK serial = new SerialPortSDK();
            // No reader is attached yet, so nothing enumerates.
            Assert.Equal(0u, serial.EnumDeviceByProtocolAndPort(SerialPortSDK.PROTOCOL.PROTOCOL_V2, SerialPortSDK.PROTTYPE.PORTTYPE_USB));
            Attach();
            Assert.Equal(1u, serial.EnumDeviceByProtocolAndPort(SerialPortSDK.PROTOCOL.PROTOCOL_V2, SerialPortSDK.PROTTYPE.PORTTYPE_USB));
            // The attached reader is found over V2 and USB, not over V3 and COM.
            Assert.Equal(0u, serial.EnumDeviceByProtocolAndPort(SerialPortSDK.PROTOCOL.PROTOCOL_V3, SerialPortSDK.PROTTYPE.PORTTYPE_COM));
        }

        [Fact]
        public void NoDriverStick_SetsTheClockGivenItsParts_ReadsMoreRecordsThanTheLeastBuffer()
        {
            // NoDriverStick is not public, so it is found by name, and Activator is told to allow
            // a non-public constructor.
            Type type = typeof(SerialPortSDK).Assembly.GetType("GARSALIO.PatrolSDK.NoDriverStick");
            object stick = Activator.CreateInstance(type, true);
            Func<string, object[], object> call = (name, values) => type.GetMethod(name).Invoke(stick, values);
            Attach("00000101", 9);
            // There are 200 records with cards 0xB000 to 0xB0C7.
            DeviceFile("records.txt", Enumerable.Range(0, 200).Select(i => "2024-03-01 08:00:00," + (0xB000 + i).ToString("X8")).ToArray());
            string path = (string)call("GetDevicePath", new object[] { 0u });
            // SetDeviceTimeEx takes year, month, day, hour, minute and second as separate ints.
            Assert.True((bool)call("SetDeviceTimeEx", new object[] { path, 2030, 1, 2, 3, 4, 5 }));
            // The out parameter is passed as null in the argument array, and Invoke writes the
            // clock back into args[1].
            object[] args = { path, null };
            Assert.True((bool)call("GetDeviceTime", args));
            Assert.InRange(((DateTime)args[1] - new DateTime(2030, 1, 2, 3, 4, 5)).TotalSeconds, 0, 3);
            // Start 0 and count 200, with the number actually read returned in args[3].
            args = new object[] { path, 0u, 200u, null };
            Array records = (Array)call("GetDeviceIDandStickRecord", args);
            Assert.Equal(200u, args[3]);
            // The last record's card is 0xB000 + 199 = 0xB0C7, so all 200 records came back.
            Assert.Equal(0xB0C7u, records.GetValue(199).GetType().GetField("CardID").GetValue(records.GetValue(199)));
        }
    }
}
