/*
 * These tests call the PatrolDeviceSDK_V2 helpers against a reader prepared by Attach, which takes
 * a type code, an ID and a GPS flag, and by DeviceFile, which writes files into the reader's
 * folder. Reads are checked against those files, and writes are checked by reading the reader's
 * files back with DeviceLines. The stick helper also supplies the device path for the file, finger
 * and network helpers. No database is created. The Communication test also checks the static
 * device type and feature flags set from the reader.
 */
using System;
using System.Linq;
using PatrolDeviceSDK_V2;
using Xunit;

namespace PatrolCS.Tests
{
    /// <summary>The reader SDK (003) against the stand-in reader.</summary>
    public class SdkTests : TestBase
    {
        public SdkTests() : base(createDatabase: false) { }

        [Fact]
        public void StickDevice_IdentityClockRecordsAndCrashRecords()
        {
            StickDeviceHelper stick = new StickDeviceHelper();
            // Before Attach, enumeration finds no reader, and GetDevicePath(0) returns null.
            Assert.Equal(0u, stick.EnumNoDriverStickDevice());
            Assert.Null(stick.GetDevicePath(0));
            Attach("00000101", 4321);
            DeviceFile("records.txt", "2024-03-01 08:00:00,0000A001", "2024-03-01 09:30:15,0012ABCD");
            DeviceFile("crash.txt", "2024-02-29 23:59:59");

            Assert.Equal(1u, stick.EnumNoDriverStickDevice());
            string path = stick.GetDevicePath(0);
            Assert.Equal(4321u, stick.GetDeviceID(path));
            uint type;
            Assert.True(stick.GetDeviceType(path, out type));
            // The type string "00000101" is read as hex, which gives 0x101.
            Assert.Equal(0x101u, type);
            Assert.StartsWith("V1.0", stick.GetVersionString(path));
            Assert.Equal(10000u, stick.GetRecordCapacity(path));
            Assert.True(stick.SetDeviceTime(path));
            DateTime clock;
            Assert.True(stick.GetDeviceTime(path, out clock));
            // SetDeviceTime with no time argument sets the reader to the current time, which reads
            // back within 3 seconds.
            Assert.InRange((DateTime.Now - clock).TotalSeconds, -3, 3);

            uint read;
            Assert.Equal(2u, stick.GetRecordCount(path));
            // The read starts at record 1 and asks for up to 5, but only one record is left, so
            // read is 1. The card text 0012ABCD is parsed as hex.
            StickDeviceHelper.StickRecord[] records = stick.GetStickRecord(path, 1, 5, out read);
            Assert.Equal(1u, read);
            Assert.Equal(0x12ABCDu, records[0].CardID);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 15), records[0].dt);
            StickDeviceHelper.StickRecordAndDeviceID[] withId = stick.GetDeviceIDandStickRecord(path, 0, 10, out read);
            Assert.Equal(2u, read);
            // Every record carries the attached device ID, 4321.
            Assert.Equal(new[] { 4321u, 4321u }, withId.Select(r => r.DeviceID));
            Assert.Equal(new[] { 0xA001u, 0x12ABCDu }, withId.Select(r => r.CardID));
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 15), withId[1].dt);
            DeviceFile("records.txt", Enumerable.Range(0, 200).Select(i => "2024-03-01 08:00:00," + (0xA000 + i).ToString("X8")).ToArray());
            withId = stick.GetDeviceIDandStickRecord(path, 0, 200, out read);
            Assert.Equal(200u, read);
            // All 200 records come back from a single call. The last card is 0xA000+199 = 0xA0C7.
            Assert.Equal(0xA0C7u, withId[199].CardID);

            Assert.Equal(1u, stick.GetCrashRecordCount(path));
            Assert.Equal(new[] { new DateTime(2024, 2, 29, 23, 59, 59) }, stick.GetCrashRecord(path, 0, 30, out read));
            Assert.True(stick.ClearCrashRecord(path));
            Assert.Equal(0u, stick.GetCrashRecordCount(path));
            // Each clear empties only its own list, and both counts then read 0.
            Assert.True(stick.ClearRecord(path));
            Assert.Equal(0u, stick.GetRecordCount(path));
        }

        [Fact]
        public void EventDevice_DeviceCalls_AndFirmwareUpdateProgress()
        {
            Attach("00000201", 77);
            DeviceFile("crash.txt", "2024-01-01 00:00:10", "2024-01-02 00:00:00");
            DeviceFile("records.txt", "2024-01-01 00:00:10,00000001");
            EventDeviceHelper ev = new EventDeviceHelper();
            Assert.Equal(1u, ev.EnumEventPatrolDevice());
            string path = ev.GetDevicePath(0);
            Assert.Equal(77u, ev.GetDeviceID(path));
            uint type;
            Assert.True(ev.GetDeviceType(path, out type));
            Assert.Equal(0x201u, type);
            // The time is set a day back, read back within 3 seconds of that, and then reset to
            // now.
            Assert.True(ev.SetDeviceTime(path, DateTime.Now.AddDays(-1)));
            DateTime clock;
            Assert.True(ev.GetDeviceTime(path, out clock));
            Assert.InRange((DateTime.Now.AddDays(-1) - clock).TotalSeconds, -3, 3);
            Assert.True(ev.SetDeviceTime(path));
            Assert.StartsWith("V1.0", ev.GetVersionString(path));
            Assert.Equal(10000u, ev.GetRecordCapacity(path));
            uint read;
            Assert.Equal(2u, ev.GetCrashRecordCount(path));
            // Starting at index 1 returns the second crash time.
            Assert.Equal(new DateTime(2024, 1, 2), ev.GetCrashRecord(path, 1, 5, out read)[0]);
            Assert.True(ev.ClearCrashRecord(path));
            Assert.Equal(1u, ev.GetRecordCount(path));
            Assert.True(ev.ClearRecord(path));
            Assert.Equal(0u, ev.GetRecordCount(path));

            string firmware = System.IO.Path.Combine(Dir, "fw.bin");
            System.IO.File.WriteAllBytes(firmware, new byte[100]);
            System.Collections.Generic.List<uint> progress = new System.Collections.Generic.List<uint>();
            Assert.True(ev.UpdateSoftware(path, firmware, (max, current) => progress.Add(current)));
            // For the 100-byte file, the progress callback reports current values 1 to 4, in
            // order.
            Assert.Equal(new[] { 1u, 2u, 3u, 4u }, progress);
            // The reader's firmware.txt records the file path and its byte count.
            Assert.Equal(new[] { firmware + ",100" }, DeviceLines("firmware.txt"));
        }

        [Fact]
        public void EventDevice_SpotsInspectorsNames_AndEventAndGpsRecords()
        {
            Attach("00000201");
            EventDeviceHelper ev = new EventDeviceHelper();
            string path = ev.GetDevicePath(0);
            Assert.True(ev.SetLineName(path, 0, "东区巡逻"));
            Assert.True(ev.SetEventName(path, 0, new[] { "正常", "漏水", "门未锁" }));
            Assert.Equal(new[] { "东区巡逻" }, DeviceLines("route.txt"));
            Assert.Equal(new[] { "正常", "漏水", "门未锁" }, DeviceLines("events.txt"));

            EventDeviceHelper.SPOT_INFO spot = new EventDeviceHelper.SPOT_INFO { isFingerCheck = true, CardNumber = 0xA0B1, SpotName = "配电室", EventList = new ushort[] { 1, 2 } };
            Assert.True(ev.SetSpotInfo(path, 3, spot));
            EventDeviceHelper.SPOT_INFO back;
            Assert.True(ev.GetSpotInfo(path, 3, out back));
            Assert.True(back.isFingerCheck);
            Assert.Equal(0xA0B1u, back.CardNumber);
            Assert.Equal("配电室", back.SpotName.TrimEnd('\0'));
            // The event list comes back with 0xFFFF after the entries that were set. A slot never
            // written, such as 4, reads as false.
            Assert.Equal(new ushort[] { 1, 2, 0xFFFF }, back.EventList.Take(3));
            Assert.False(ev.GetSpotInfo(path, 4, out back));

            EventDeviceHelper.INSPECTOR_INFO man = new EventDeviceHelper.INSPECTOR_INFO { name = "张三", CardNumber = 0xB001, AuthenticationType = 3, FingerNo = new ushort[] { 5, 6, 0 } };
            Assert.True(ev.SetInspectorInfo(path, 0, man));
            man.name = "一个很长很长的名字";
            // The longer name is refused, so slot 1 stays unset.
            Assert.False(ev.SetInspectorInfo(path, 1, man));
            EventDeviceHelper.INSPECTOR_INFO inspector;
            Assert.True(ev.GetInspectorInfo(path, 0, out inspector));
            Assert.Equal("张三", inspector.name.TrimEnd('\0'));
            Assert.Equal(new ushort[] { 5, 6, 0 }, inspector.FingerNo);
            Assert.True(ev.SetCurrentInspector(path, 0));
            // Choosing slot 1 fails because nothing was stored there, and inspector.txt keeps slot
            // 0.
            Assert.False(ev.SetCurrentInspector(path, 1));
            Assert.Equal(new[] { "0" }, DeviceLines("inspector.txt"));

            // The fields are the time, spot card, inspector card, a flag, events separated by "/",
            // longitude and latitude.
            DeviceFile("records.txt", "2024-05-06 07:08:09,0000A0B1,0000B001,2,1/2,121500000,31200000");
            EventDeviceHelper.RECORD[] records;
            Assert.True(ev.GetEventRecord(path, 0, out records));
            Assert.Equal(0xA0B1u, records[0].SpotCardNum);
            // With the flag 2, Authorization reads false.
            Assert.False(records[0].Authorization);
            Assert.Equal(new ushort[] { 1, 2, 0xFFFF }, records[0].EventList);
            // Index 1 is past the single record, so the call returns false.
            Assert.False(ev.GetEventRecord(path, 1, out records));
            // The same records.txt is attached again with GPS on, and read as a GPS record whose
            // coordinates are plain integers.
            Attach("00000202", gps: true);
            EventDeviceHelper.GPSRECORD[] gps;
            Assert.True(ev.GetGpsEventRecord(path, 0, out gps));
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), gps[0].time);
            Assert.Equal(121500000, gps[0].longitude);
            Assert.Equal(31200000, gps[0].latitude);
        }

        [Fact]
        public void FileHelper_ListsReadsAndDeletesPicturesInBothFolders()
        {
            Attach();
            // The index lines end in "\r", but the names come back without it.
            DeviceFile("files/0/linknull/index.lst", "P001\r", "P002\r");
            DeviceFile("files/0/linknull/P001.jpg", "JPEG1");
            DeviceFile("files/0/linknull/P002.jpg", "JPEG2");
            DeviceFile("files/0/index.lst", "AABBCCDD");
            DeviceFile("files/0/AABBCCDD/index.lst", "AABBCCDD0001");
            DeviceFile("files/0/AABBCCDD/AABBCCDD0001.jpg", "JPEG3");
            FileHelper files = new FileHelper();
            string path = new StickDeviceHelper().GetDevicePath(0);

            Assert.Equal(new[] { "P001", "P002" }, files.GetLinknullNoExtensionFileNames(path));
            // The returned bytes end with a trailing newline.
            Assert.Equal("JPEG2\n", System.Text.Encoding.ASCII.GetString(files.GetLinknullPicture(path, "P002", ".jpg")));
            // Empty entries in the linked-folder name list are filtered out before comparing.
            Assert.Equal(new[] { "AABBCCDD0001" }, files.GetLinkNoExtensionFileNames(path).Where(n => n != ""));
            Assert.Equal("JPEG3\n", System.Text.Encoding.ASCII.GetString(files.GetLinkPicture(path, "AABBCCDD0001", ".jpg")));

            // Kind 1 deletes from the linknull folder, and kind 2 from the linked folder.
            Assert.True(files.DeleteFile(path, "P001", 1, ".jpg"));
            Assert.Null(files.GetLinknullPicture(path, "P001", ".jpg"));
            Assert.Equal(new[] { "P002" }, files.GetLinknullNoExtensionFileNames(path).Where(n => n != ""));
            Assert.True(files.DeleteFile(path, "AABBCCDD0001", 2, ".jpg"));
            Assert.Null(files.GetLinkPicture(path, "AABBCCDD0001", ".jpg"));
            Assert.True(files.DeleteAllFile(path));
            // After everything is deleted, the linknull name list reads as null.
            Assert.Null(files.GetLinknullNoExtensionFileNames(path));
        }

        [Fact]
        public void FingerHelper_StatusTemplatesAndClear()
        {
            Attach("00000202");
            FingerHelper finger = new FingerHelper();
            string path = new StickDeviceHelper().GetDevicePath(0);
            Assert.True(finger.SetDeviceFingerInfo(3, new byte[] { 1, 2, 3 }, path));
            // Null template data is refused.
            Assert.False(finger.SetDeviceFingerInfo(3, null, path));
            int[] slots = finger.GetAllFingerIndexStatusList(path);
            Assert.Equal(256, slots.Length);
            // Only slot 3, the one written, has status 1 among the 256 slots.
            Assert.Equal(new[] { 3 }, Enumerable.Range(0, 256).Where(i => slots[i] == 1));
            byte[] data;
            Assert.True(finger.GetFingerData(3, out data, path));
            Assert.Equal(new byte[] { 1, 2, 3 }, data);
            // Slot 4 was never written, so reading it fails.
            Assert.False(finger.GetFingerData(4, out data, path));
            byte[] status = new byte[256];
            Assert.True(finger.GetFingerStatus(status, path));
            Assert.Equal(8, status[0]);
            Assert.True(finger.ClearDeviceAllFingers(path));
            Assert.DoesNotContain(1, finger.GetAllFingerIndexStatusList(path));
        }

        [Fact]
        public void NetConfigHelper_SettersAndGetNetConfig2()
        {
            Attach("00000202");
            NetConfigHelper net = new NetConfigHelper();
            string path = new StickDeviceHelper().GetDevicePath(0);
            NetConfigHelper.NETCONFIG2 config;
            Assert.True(net.SetNetConfig(path, "patrol.example.org", 2500, "cmnet", "guard", "secret"));
            Assert.True(net.GetNetConfig2(path, out config));
            // SetNetConfig leaves auth and encry empty, and the port reads back as a string.
            Assert.Equal(new[] { "patrol.example.org", "2500", "cmnet", "guard", "secret", "", "" },
                new[] { config.url, config.port, config.AccessPoint, config.UserName, config.password, config.auth, config.encry });
            Assert.True(net.SetNetConfig2(path, "10.1.2.3", 9000, "office-wifi", "u1", "p1", "WPA-PSK", "TKIP"));
            Assert.True(net.GetNetConfig2(path, out config));
            Assert.Equal(new[] { "10.1.2.3", "9000", "office-wifi", "u1", "p1", "WPA-PSK", "TKIP" },
                new[] { config.url, config.port, config.AccessPoint, config.UserName, config.password, config.auth, config.encry });
            Assert.True(net.SetNetworkModuleInfo(path, NetConfigHelper.NWMODULETYPE.NWMT_4G, "patrol-server.example.cn", 7001, "", "user0001", "pass0001", false, "10.0.0.9", "255.0.0.0", "10.0.0.1", new byte[6]));
            // The module call writes key=value lines to netconfig.txt. Superset checks that these
            // lines are among them.
            Assert.Superset(new System.Collections.Generic.HashSet<string> { "url=patrol-server.example.cn", "ap=", "user=user0001", "ip=10.0.0.9", "gateway=10.0.0.1" },
                new System.Collections.Generic.HashSet<string>(DeviceLines("netconfig.txt")));
            Assert.True(net.GetNetConfig2(path, out config));
            Assert.Equal(new[] { "patrol-server.example.cn", "7001", "", "user0001", "pass0001" }, new[] { config.url, config.port, config.AccessPoint, config.UserName, config.password });
            Assert.NotNull(config.auth);
            Assert.True(net.SetMacAddress(path, new byte[] { 0, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }));
            Assert.True(net.SetNetworkInfo(path, new byte[20]));
            // The six MAC bytes are written as uppercase hex with no separators.
            Assert.Contains("mac=001A2B3C4D5E", DeviceLines("netconfig.txt"));
            Assert.Contains("module=4", DeviceLines("netconfig.txt"));
        }

        [Fact]
        public void SerialNumberCheck_RefusesAWrongSerial()
        {
            Assert.False(DeviceSerialNumberCheck.CheckDeviceIDIsOk("12", "AAAAA-BBBBB-CCCCC-DDDDD"));
        }

        [Fact]
        public void Communication_DeviceTypeFlags_AndReadsEveryEventRecord()
        {
            Attach("00000202", 9);
            // Record i has time 10:MM:SS from i/60 and i%60, card 0xA000+i, event i%3 and latitude
            // 2.
            DeviceFile("records.txt", Enumerable.Range(0, 100).Select(i => string.Format("2024-01-01 10:{0:00}:{1:00},{2:X8},0000B001,0,{3},1,2", i / 60, i % 60, 0xA000 + i, i % 3)).ToArray());
            // The device path is set before the Communication calls, since the tests show they
            // read the reader from it.
            Common.StatciDatacomHelper.DevicePath = new StickDeviceHelper().GetDevicePath(0);
            uint type;
            Common.Communication.GetDeviceTypeInfo(out type);
            Assert.Equal("00000202", Common.StatciDatacomHelper.DeviceTypeNo);
            // For type 00000202, the GPS, GPRS, multi-device, easy-event and fingerprint flags are
            // all set.
            Assert.True(PublicCS.FIsHaveGPS && PublicCS.FIsHaveGPRS && PublicCS.FIsHaveMoreDevice && PublicCS.FIsEasyEvent && PublicCS.FIsFingerMeter);
            Assert.False(PublicCS.FIsTpSetConnect);

            // With gps=1 the records are read as easy-event GPS records. For i=99 the card is
            // 0xA063.
            DeviceFile("device.txt", "id=9", "type=00000202", "gps=1");
            var gps = Common.Communication.GetEasyEventDataFromDevice();
            Assert.Equal(100, gps.Count);
            Assert.Equal(0xA063u, gps[99].SpotCardNum);
            Assert.Equal(2, gps[99].latitude);
            // With type 00000201 and gps=0 the same file is read as event records. Record 98 has
            // event 98%3 = 2, and record 99 has time 10:01:39.
            DeviceFile("device.txt", "id=9", "type=00000201", "gps=0");
            var events = Common.Communication.GetEventDataFromDevice();
            Assert.Equal(100, events.Count);
            Assert.Equal((ushort)2, events[98].EventList[0]);
            Assert.Equal(new DateTime(2024, 1, 1, 10, 1, 39), events[99].time);

            // Without device.txt the type reads as empty and the GPS flag is cleared.
            System.IO.File.Delete(System.IO.Path.Combine(DeviceDir, "device.txt"));
            Common.Communication.GetDeviceTypeInfo(out type);
            Assert.Equal("", Common.StatciDatacomHelper.DeviceTypeNo);
            Assert.False(PublicCS.FIsHaveGPS);
        }

        [Fact]
        public void ItemDevice_WritesNamesAndSpots_ReadsItemRecords()
        {
            Attach("00000301");
            DeviceFile("records.txt",
                "2024-03-01 08:00:00,0000A001,00B00001,0,,0,0,N0=12.5;L1=3",
                "2024-03-01 08:10:00,0000A002,00000002,3,,0,0,");
            ItemDeviceHelper item = new ItemDeviceHelper();
            string path = new StickDeviceHelper().GetDevicePath(0);

            Assert.True(item.SetLineName(path, 0, "一号线"));
            Assert.True(item.SetUnitName(path, 0, new[] { "℃", "MPa" }));
            Assert.True(item.SetLogicName(path, 0, new[] { "正常", "异常" }));
            Assert.True(item.SetItemName(path, 0, new[] { "温度", "阀门" }));
            ItemDeviceHelper.SPOT_INFO spot = new ItemDeviceHelper.SPOT_INFO { CardNumber = 0xA001, SpotName = "泵房", TotalItem = 2 };
            spot.ItemList = new[]
            {
                new ItemDeviceHelper.SPOT_ITEM { ItemNameOrder = 0, ItemUnitIndex = 1, logic = new ushort[0], NumMax = 80, NumMin = -5, NumDefault = 20 },
                new ItemDeviceHelper.SPOT_ITEM { isLogic = true, ItemNameOrder = 1, DefaultLogic = 1, logic = new ushort[] { 0, 1 } },
            };
            Assert.True(item.SetSpotInfo(path, 1, spot));
            spot.SpotName = "一个超过二十个字节的点位名称";
            // The longer spot name is refused, so slot 2 is never written.
            Assert.False(item.SetSpotInfo(path, 2, spot));

            Assert.Equal(new[] { "一号线" }, DeviceLines("route.txt"));
            Assert.Equal(new[] { "℃", "MPa" }, DeviceLines("units.txt"));
            Assert.Equal(new[] { "正常", "异常" }, DeviceLines("options.txt"));
            Assert.Equal(new[] { "温度", "阀门" }, DeviceLines("items.txt"));
            // Slot 0 is an empty line, and slot 1 holds the spot. Each item is N- or L-prefixed
            // and separated by ";", with the logic indexes joined by "/".
            Assert.Equal(new[] { "", "0000A001,0,泵房,N:0:1:0::20:80:-5;L:1:0:1:0/1:0:0:0" }, DeviceLines("itemspots.txt"));

            ItemDeviceHelper.ITEMRECORD[] records;
            uint read;
            Assert.True(item.GetItemAndGPSRecord(path, 0, out records, out read));
            Assert.Equal(2u, read);
            Assert.Equal(new DateTime(2024, 3, 1, 8, 0, 0), records[0].time);
            Assert.Equal(0xA001u, records[0].SpotCardNum);
            Assert.Equal(0xB00001u, records[0].IDOfInspector);
            // Flag 0 reads as authorized. The second record's flag 3 reads as a fingerprint check
            // and not authorized.
            Assert.True(records[0].Authorization);
            Assert.Equal(12.5, records[0].RecordItem[0].NumericalValue);
            Assert.True(records[0].RecordItem[1].isLogic);
            Assert.Equal(1, records[0].RecordItem[1].ItemNameIndex);
            Assert.Equal(3u, records[0].RecordItem[1].LogicIndex);
            Assert.True(records[1].isFingerCheck);
            Assert.False(records[1].Authorization);
            Assert.Empty(records[1].RecordItem);
            // Index 2 is past the two records, so the call returns false.
            Assert.False(item.GetItemAndGPSRecord(path, 2, out records, out read));
        }
    }
}
