/*
 * Declares a public class whose only member is an empty constructor.
 */
using System.Windows.Forms;

namespace CANControlPanel
{
    public class CANComm
    {
        public CANComm()
        {
        }
    }
}
