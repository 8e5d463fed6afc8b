namespace PatrolCS.DataCom
{
    /// <summary>
    /// 获取巡更设备信息
    /// </summary>
    /// <param name="datacomType">通讯方式  0/USB 1/GPRS 2/Wifi 3/COM</param>
    public delegate void Del_GetDeviceInfo(int datacomType);
    
}
