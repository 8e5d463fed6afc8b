/*
 * Exposes only device enumeration by protocol and port type, binding the
 * EnumDeviceByProtocolAndPort export once in the constructor through the object from
 * ZVDeviceDLL.GetInstance. Later calls cast the enum values to uint and pass them to that
 * delegate, which returns the number of devices found.
 */
namespace GARSALIO.PatrolSDK
{
    public class SerialPortSDK
    {
        public enum PROTOCOL
        {
            PROTOCOL_V1 = 0, // 协议1
            PROTOCOL_V2 = 1,	// 协议2，协议2只能用于 USB，若有串口设备，全部按照协议3处理
            PROTOCOL_V3 = 2,	// 协议3，用于串口
            INVALID_PROTOCOL = 3	//非法的协议（非法的协议将被来去为协议三）
        }

        public enum PROTTYPE
        {
            PORTTYPE_USB = 0, 
            PORTTYPE_COM,  
            INVALID_PORTTYPE		
        };

        private Type_EnumDeviceByProtocolAndPort funcEnumDeviceByProtocolAndPort;

        public SerialPortSDK()
        {
            ZVDeviceDLL demo = ZVDeviceDLL.GetInstance();

            // The delegate is bound once here; if the lookup fails, the constructor throws.
            funcEnumDeviceByProtocolAndPort = (Type_EnumDeviceByProtocolAndPort)demo.GetDelegateForFunction("EnumDeviceByProtocolAndPort", typeof(Type_EnumDeviceByProtocolAndPort));
        }

        public uint EnumDeviceByProtocolAndPort(PROTOCOL protocol, PROTTYPE PortType)
        {
            // PROTOCOL and PROTTYPE values go through unchanged as their underlying numbers.
            return funcEnumDeviceByProtocolAndPort((uint)protocol, (uint)PortType);
        }

        private delegate uint Type_EnumDeviceByProtocolAndPort(uint protocol, uint PortType);
    }
}
