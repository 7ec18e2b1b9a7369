namespace ControlPanel
{
    // Baud rates the Controller opens the serial port at (8N1).
    public enum BaudRate : uint
    {
        BAUDRATE2400 = 2400,
        BAUDRATE4800 = 4800,
        BAUDRATE9600 = 9600,
        BAUDRATE19200 = 19200,
        BAUDRATE38400 = 38400,
        BAUDRATE57600 = 57600,
        BAUDRATE115200 = 115200
    }
}
