using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using MotorControlPanel.IControlBase;

namespace ControlPanel
{
    // The contents of a .csp file: the strategy, the parameter values by tag, and the
    // connection (port and baud rate). Files written before the connection was stored load
    // with isOldFile set.
    [Serializable]
    public class SaveParams
    {
        public CtrlrType ctrlType;
        public CtrlrType isBEMF;
        public Hashtable saveHS;
        public string comPort = string.Empty;
        public uint baudRate = 0;
        public bool isOldFile = false;

        public SaveParams()
        {
            saveHS = new Hashtable();
        }

        public void SerializeData(string fileName)
        {
            using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, (short)ctrlType);
                formatter.Serialize(stream, (short)isBEMF);
                formatter.Serialize(stream, saveHS);
                formatter.Serialize(stream, comPort);
                formatter.Serialize(stream, baudRate);
            }
        }

        // Throws when the file is not a parameter file; the caller shows the message.
        public void DeSerializeData(string fileName)
        {
            using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SettingsBinder(typeof(SaveParams).Assembly);
                ctrlType = (CtrlrType)(short)formatter.Deserialize(stream);
                isBEMF = (CtrlrType)(short)formatter.Deserialize(stream);
                saveHS = (Hashtable)formatter.Deserialize(stream);
                try
                {
                    comPort = (string)formatter.Deserialize(stream);
                    baudRate = (uint)formatter.Deserialize(stream);
                }
                catch (SerializationException)
                {
                    isOldFile = true;
                }
            }
        }

        public void Reset()
        {
            saveHS.Clear();
        }
    }
}
