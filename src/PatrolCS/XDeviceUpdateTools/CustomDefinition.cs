using System;
using System.Collections.Generic;

namespace XDeviceUpdateTools
{
    public class Z65FSpot
    {
        public UInt32 iCardID;
        public string CardID;
        public string SpotName;
        public UInt16 NeedCertificate = 0;
    };

    public class Z65FUser
    {
        public string UserName;
        public UInt32 iCardID;
        public string CardID;
        public UInt16 Finger1;
        public UInt16 Finger2;
        public UInt16 Finger3;
        public UInt16 IdType;
    };

    public class CFingerUsers : CUsers
    {
        public UInt64 DeviceID;
        public List<int> FingerID = new List<int>();
    }

    public class CUsers
    {
        public string CardID;
        public string Name;
        public Int64 UserID;
    }
    /// <summary>
    /// 数值巡检记录
    /// </summary>
    public class CRecord10501 : CRecord
    {
        public int IsFingerCheck;
        public List<CCheckItem> ItemValue = new List<CCheckItem>();
        public List<string> Pictures = new List<string>();
    }

    /// <summary>
    /// 巡检记录
    /// </summary>
    public class CRecord
    {
        /// <summary>
        /// 点卡ID
        /// </summary>
        public String CardID;
        /// <summary>
        /// 巡检机DeviceID
        /// </summary>
        public UInt32 DeviceID;
        /// <summary>
        /// 用户卡ID
        /// </summary>
        public String UserCard;
        /// <summary>
        /// 保安卡ID
        /// </summary>
        public String ExcepCard;
        /// <summary>
        /// 巡检时间
        /// </summary>
        public DateTime CheckTime;
        /// <summary>
        /// 事件描述
        /// </summary>
        public String Description;
        /// <summary>
        /// 指针巡检结果
        /// </summary>
        public Int32 Result;
    }
    /// <summary>
    /// 数值巡检项
    /// </summary>
    public class CCheckItem
    {
        /// <summary>
        /// 1数值检查2指针检查
        /// </summary>
        public Int32 IsNumericItem;
        /// <summary>
        /// 项目ID
        /// </summary>
        public int ItemID;
        /// <summary>
        /// 检查值　或无效值
        /// </summary>
        public double CheckValue;
        public double MaxValue;
        public double MinValue;
        public double RefrenceValue;
        public int UnitID;
    }
    /// <summary>
    /// CheckIn记录
    /// </summary>
    public class CRecord10105 : CRecord
    {
        /// <summary>
        /// 是否已进行身份确认
        /// </summary>
        public bool IsFingerCheck;
        /// <summary>
        /// 最后结果　是否正常
        /// </summary>
        public bool IsAuthorized;
        /// <summary>
        /// 异常
        /// </summary>
        public List<CException> Exceps = new List<CException>();
    }
    /// <summary>
    /// 异常检查项
    /// </summary>
    public class CException
    {
        public int ExceptionID;
        public string ExceptionName;
    }

    /// <summary>
    /// CheckIn巡检点
    /// </summary>
    public class CSpot10105 : CSpot
    {
        public List<CException> Items = new List<CException>();
    }
    /// <summary>
    /// 数值巡检点
    /// </summary>
    public class CSpot10501 : CSpot
    {
        public List<CCheckItem> Items = new List<CCheckItem>();
    }

    public class CSpot
    {

        /// <summary>
        /// 点名
        /// </summary>
        public String SpotName;
        /// <summary>
        /// 点卡ID
        /// </summary>
        public String SpotCard;
        /// <summary>
        /// 是否需要确认上传
        /// </summary>
        public bool NeedComfirm;
        /// <summary>
        /// 巡检点ID
        /// </summary>
        public UInt64 SpotID;
    }
}
