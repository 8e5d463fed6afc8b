/*
 * Reads the device type and turns it into capability flags, then pulls event records off the
 * device in batches. GetDeviceTypeInfo formats the type as an eight-digit hex code, stores it in
 * StatciDatacomHelper.DeviceTypeNo and sets each PublicCS flag from a meter attribute looked up by
 * that code. The two readers use one loop: request records starting at an offset, advance the
 * offset by the batch size, and stop when the call fails or more than 80000 records are held.
 * Every device call goes through StatciDatacomHelper.DevicePath.
 */
using System.Collections.Generic;
using PatrolDeviceSDK_V2;
using System.Windows.Forms;

namespace PatrolCS.Common
{
    /// <summary>
    /// 数据传输类（通讯使用自家的接口）
    /// </summary>
    public class Communication
    {
        /// <summary>
        /// Static helper instances, one of each type, shared by every call in this class.
        /// </summary>
        private static StickDeviceHelper DeviceHelper = new StickDeviceHelper();
        private static EventDeviceHelper EventDeviceHelper = new EventDeviceHelper();
        /// <summary>
        /// 获取机型信息
        /// </summary>
        /// <param name="deviceType"></param>
        public static void GetDeviceTypeInfo(out uint deviceType)
        {
            // On success the type is formatted as uppercase hex padded to eight digits, e.g.
            // 0x1A2B becomes "00001A2B", and that string is the key for each attribute lookup; a
            // flag is true only when its attribute equals "1".
            if (DeviceHelper.GetDeviceType(StatciDatacomHelper.DevicePath, out deviceType))
            {
                StatciDatacomHelper.DeviceTypeNo = deviceType.ToString("X8");
                PublicCS.FIsHaveGPS = (PublicCS.GetMeterAttribute(deviceType.ToString("X8"), "IsHaveGPS") == "1");
                PublicCS.FIsHaveGPRS = (PublicCS.GetMeterAttribute(deviceType.ToString("X8"), "IsHaveGPRS") == "1");
                PublicCS.FIsHaveMoreDevice = (PublicCS.GetMeterAttribute(deviceType.ToString("X8"), "HaveMoreDevice") == "1");
                PublicCS.FIsEasyEvent = (PublicCS.GetMeterAttribute(deviceType.ToString("X8"), "EasyEventType") == "1");
                PublicCS.FIsTpSetConnect = (PublicCS.GetMeterAttribute(deviceType.ToString("X8"), "SetTpConnect") == "1");
            }
            else
            {
                // On failure the type code and every flag are cleared, so values left from an
                // earlier device do not remain.
                StatciDatacomHelper.DeviceTypeNo = "";
                PublicCS.FIsHaveGPS = false;
                PublicCS.FIsHaveGPRS = false;
                PublicCS.FIsHaveMoreDevice = false;
                PublicCS.FIsEasyEvent = false;
                PublicCS.FIsTpSetConnect = false;
            }
        }

        /// <summary>
        /// 读取传感器数据(新)
        /// </summary>
        /// <returns></returns>
        public static List<EventDeviceHelper.GPSRECORD> GetEasyEventDataFromDevice()
        {
            List<EventDeviceHelper.GPSRECORD> _list = new List<EventDeviceHelper.GPSRECORD>();
            EventDeviceHelper.GPSRECORD[] items;
            uint offset = 0;
            bool bRet;
            while (true)
            {
                // The offset is the number of records already read, so each call asks for the next
                // batch after them.
                bRet = EventDeviceHelper.GetGpsEventRecord(StatciDatacomHelper.DevicePath, offset, out items);
                if (!bRet)
                    break;
                // The limit is checked before the batch is added, so the list can end up to one
                // batch above 80000.
                if (_list.Count > 80000)
                {
                    break;
                }
                // For example, batches of 100 and then 50 move the offset from 0 to 100 to 150.
                offset = (uint)(offset + items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    // Each returned item is copied field by field into a new record before being
                    // added.
                    EventDeviceHelper.GPSRECORD model = new EventDeviceHelper.GPSRECORD();
                    model.Authorization = items[i].Authorization;
                    model.EventList = items[i].EventList;
                    model.isFingerCheck = items[i].isFingerCheck;
                    model.IDOfInspector = items[i].IDOfInspector;
                    model.latitude = items[i].latitude;
                    model.longitude = items[i].longitude;
                    model.SpotCardNum = items[i].SpotCardNum;
                    model.time = items[i].time;
                    _list.Add(model);
                }
            }

            return _list;
        }

        /// <summary>
        /// 读取传感器数据(老)
        /// </summary>
        /// <returns></returns>
        public static List<EventInfoRecord> GetEventDataFromDevice()
        {
            List<EventInfoRecord> _list = new List<EventInfoRecord>();
            EventDeviceHelper.RECORD[] items;
            uint offset = 0;
            bool bRet;
            while (true)
            {
                // Same batching loop as the GPS reader, but the offset is passed as a ushort.
                bRet = EventDeviceHelper.GetEventRecord(StatciDatacomHelper.DevicePath, (ushort)offset, out items);
                if (!bRet)
                    break;
                if (_list.Count > 80000)
                {
                    break;
                }
                offset = (uint)(offset + items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    // Old-format records carry no latitude or longitude, so only the event fields
                    // are mapped.
                    EventInfoRecord model = new EventInfoRecord();
                    model.IsFingerCheck = items[i].isFingerCheck;
                    model.Authorization = items[i].Authorization;
                    model.IDOfInspector = items[i].IDOfInspector;
                    model.SpotCardNum = items[i].SpotCardNum;
                    model.time = items[i].time;
                    model.EventList = items[i].EventList;
                    _list.Add(model);
                }
            }

            return _list;
        }
    }
}
