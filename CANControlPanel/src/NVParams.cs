/*
 * Compiler, data width and control algorithm choices, each with UNKNOWN as its last value, 2.
 */
namespace CANControlPanel {
	public enum CompilerType : short {
		KEIL = 0,
		TASKING = 1,
		UNKNOWN = 2
	}
	public enum DataWidth : short {
		Bits_8 = 0,
		Bits_16 = 1,
		UNKNOWN = 2
	}
	public enum CtrlAlgoType : short {
		BLOCK_COMMUTIATION	= 0,
		FOC					= 1,
		UNKNOWN				= 2
	}
}
