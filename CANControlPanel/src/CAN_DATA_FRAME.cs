/*
 * Explicit byte layout for one CAN frame, handed to CallBackDelegate by reference. It holds the
 * header and identifier fields, eight data bytes, the length, node, counter and checksum, at fixed
 * offsets from 0 to 24.
 */
using System.Runtime.InteropServices;

namespace CANControlPanel {
    [StructLayout(LayoutKind.Explicit)]
    public struct CAN_DATA_FRAME {
        [FieldOffset(0)]
        public byte Header;
        [FieldOffset(1)]
        public byte CAN_IDE;
        /// <summary>
        /// Placing CAN_ID at offset 4 leaves bytes 2 and 3 unused. Bytes 18 and 19 are likewise
        /// skipped before counter.
        /// </summary>
        [FieldOffset(4)]
        public uint CAN_ID;

        [FieldOffset(8)]
        public byte DATA0;
        [FieldOffset(9)]
        public byte DATA1;
        [FieldOffset(10)]
        public byte DATA2;
        [FieldOffset(11)]
        public byte DATA3;
        [FieldOffset(12)]
        public byte DATA4;

        [FieldOffset(13)]
        public byte DATA5;
        [FieldOffset(14)]
        public byte DATA6;
        [FieldOffset(15)]
        public byte DATA7;

        [FieldOffset(16)]
        public byte CAN_DLC;

        [FieldOffset(17)]
        public byte CAN_Node;
       
        [FieldOffset(20)]
        public uint counter;

        [FieldOffset(24)]
        public byte checksum;
    }
}
