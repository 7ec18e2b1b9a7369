/*
 * Download method and baud rate enums, plus IConnect, the contract for connect, close and
 * parameter get/set. Each BaudRate value equals its bit rate, so casting it to uint yields the
 * rate itself.
 */
namespace CANControlPanel
{
    public enum DownloadMethod : byte
    {
        CAN = 0,
        JTAG
    }
 
    public enum BaudRate : uint
    {
        BAUDRATE9600 = 9600,
        BAUDRATE19200 = 19200,
        BAUDRATE38400 = 38400,
        BAUDRATE56800 = 56800,
        BAUDRATE115200 = 115200
    }

    public interface IConnect
    {
        void Connect(string comPort, BaudRate baudRate);
        void Close();
        object GetParamValue(Parameter param);
        void SetParamValue(Parameter param);
    }
}
