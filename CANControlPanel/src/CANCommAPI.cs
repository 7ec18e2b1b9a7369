/*
 * Wraps the native CANComm.dll behind public static methods; the imports are private, so other
 * code reaches the library only through this class. Most wrappers pass their arguments straight
 * through. The command methods instead build a fixed request for the single ExecuteCommand export,
 * and they differ only in request code and, for the direction change, in address, width and data.
 * Several imports signal failure by returning false, and GetErrorMessage then fetches the
 * library's text, which Controller turns into exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace CANControlPanel
{
    public class CANCommAPI
    {
        #region Dll Import Declaration

        /// <summary>
        /// The library is found by the normal DLL search on the first call to any import; if it
        /// cannot be loaded, that call throws DllNotFoundException.
        /// </summary>
        private const string canDllPath = "CANComm.dll";
    
        /// <summary>
        /// Every argument is passed by ref, so the native side receives pointers and may write back
        /// through them.
        /// </summary>
        [DllImport(canDllPath)]
        private static extern void ExecuteCommand(ref byte address, ref byte dataWidth,
                                                  ref Int16 data, ref byte reqCommand);
        [DllImport(canDllPath)]
        private static extern void ResetHardware();
	    
        [DllImport(canDllPath)]
        private static extern void SetCallBackPointer(CallBackDelegate callbackDelegate);
	
        [DllImport(canDllPath)]
        private static extern void MakeGetRequest();
	
        /// <summary>
        /// [In, Out] makes whatever the native code writes into the array show up in the caller's
        /// array after the call.
        /// </summary>
        [DllImport(canDllPath)]
        private static extern bool MakeSetRequest([In , Out] Int16[] data);
	
        [DllImport(canDllPath)]
        private static extern string GetErrors();
	
        [DllImport(canDllPath)]
        private static extern void StartThread();


        [DllImport(canDllPath)]
        private static extern void StopThread();
        

        [DllImport(canDllPath)]
        private static extern bool Download(string hexFullPath,int type);
    
        /// <summary>
        /// EntryPoint binds this managed name to a differently named native export; by default the
        /// string is marshalled as an ANSI string.
        /// </summary>
        [DllImport(canDllPath, EntryPoint = "InitializeTarget")]
        private static extern bool Initialize(string PortName);

        [DllImport(canDllPath)]
        private static extern bool SetCANMode(uint canMode);

        /// <summary>
        /// A bool parameter or return is marshalled as a four-byte Win32 BOOL by default, and any
        /// non-zero result reads as true.
        /// </summary>
        [DllImport(canDllPath, EntryPoint = "ConnectToTarget")]
        private static extern bool Connect(string portName, bool resetFlag);

        [DllImport(canDllPath, EntryPoint = "DisConnectTarget")]
        private static extern bool DisConnect();
        
        [DllImport(canDllPath)]
        private static extern bool InitAddressTable(ref uint numOfData,[In , Out] Byte[] data);
        

        #endregion
       

        #region Commands

        public static void StartCommand()
        {
            // Locals are needed because the import takes references; anything the native call
            // writes back into them is dropped when the method returns.
            byte address = 0;
            byte dataWidth = 0;
            Int16 data = 0;
            // Sends request code 5 with zero address, width and data; StopCommand,
            // ResetCTrapCommand and GraphScaleCommand have the same shape with codes 6, 8 and 9.
            byte reqCommand = 5;
            ExecuteCommand(ref address, ref dataWidth, ref data, ref reqCommand);
        }
        
        public static void StopCommand()
        {
            byte address = 0;
            byte dataWidth = 0;
            Int16 data = 0;
            byte reqCommand = 6;
            ExecuteCommand(ref address, ref dataWidth, ref data, ref reqCommand);
        }
        
        public static void ResetCTrapCommand()
        {
            byte address = 0;
            byte dataWidth = 0;
            Int16 data = 0;
            byte reqCommand = 8;
            ExecuteCommand(ref address, ref dataWidth, ref data, ref reqCommand);
        }

        public static void ChangeDirectionCommand(Int16 currSpeed)
        {
            // This is the only command that carries a payload: the enum value is narrowed to a
            // byte address, and width 2 matches the two bytes of the Int16 speed.
            byte address = (byte)ParamAddress.SPEED_REFERENCE;
            byte dataWidth = 2;
            Int16 data = currSpeed;
            byte reqCommand = 0x80;
            ExecuteCommand(ref address, ref dataWidth, ref data, ref reqCommand);
        }

        public static void GraphScaleCommand()
        {
            byte address = 0;
            byte dataWidth = 0;
            Int16 data = 0;
            byte reqCommand = 9;
            ExecuteCommand(ref address, ref dataWidth, ref data, ref reqCommand);
        }

        #endregion Commands
        

        #region Others
        public static void TargetReset()
        {
            ResetHardware();
        }

        /// <summary>
        /// The native library keeps only a function pointer to the marshalled delegate, so the
        /// caller must hold its own reference for as long as callbacks can arrive, or the garbage
        /// collector may reclaim it.
        /// </summary>
        public static void SetCallBack(CallBackDelegate mydelegate)
        {
            SetCallBackPointer(mydelegate);
        }

        public static void GetData()
        {
            MakeGetRequest();
        }

        public static void SetData(Int16[] data)
        {
            MakeSetRequest(data);
        }

        public static string GetErrorMessage()
        {
            // Gives meaningful text only right after an import has returned false; Controller
            // reads it at that point.
            return GetErrors();
        }

        public static void ThreadStart()
        {
            StartThread();
        }

        public static void ThreadStop()
        {
            StopThread();
        }

        public static bool DownloadToTgt(string hexFullPath, int type)
        {
            return Download(hexFullPath,type);
        }

        public static bool InitializeTgt(string PortName)
        {
            return Initialize(PortName);
        }

        public static bool SetTgtCANMode(uint canMode)
        {
            return SetCANMode(canMode);
        }

        public static bool ConnectToTgt(string portName, bool resetFlag)
        {
            return Connect(portName, resetFlag);
        }

        public static bool DisConnectTgt()
        {
            return DisConnect();
        }

        public static bool InitAddressTable1(ref uint numOfData, byte[] data)
        {
            return CANCommAPI.InitAddressTable(ref numOfData, data);
        }

        #endregion Others
    }
}
