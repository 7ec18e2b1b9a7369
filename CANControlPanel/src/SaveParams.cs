/*
 * Stores and reloads panel settings as five objects that BinaryFormatter writes in sequence:
 * controller type and BEMF type as shorts, the parameter hashtable, the COM port and the baud
 * rate. DeSerializeData must read them back in the same order and types. Both methods report the
 * outcome in isValid, show any exception message through MotorControlPanel.ShowMessage, and close
 * the stream in finally.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using MotorControlPanel.IControlBase;

namespace CANControlPanel {
    [Serializable]
    public class SaveParams {
        public CtrlrType ctrlType;
        public CtrlrType isBEMF;
        public System.Collections.Hashtable saveHS;
        public string comPort = string.Empty;
        public uint baudRate = 0;
        public bool isValid = false;
        public bool isOldFile = false;

        public SaveParams() {
            saveHS = new System.Collections.Hashtable();
        }

        public void SerializeData(string fileName) {
            Stream stream = null;
            try {
                // 1. Construct a BinaryFormatter and use it 
                // to serialize the data to the stream.
                IFormatter formatter = new BinaryFormatter();
                // FileMode.Create truncates an existing file, and FileShare.None blocks other
                // opens while writing.
                stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                // The reader unboxes these two values as short, so they are written as short.
                formatter.Serialize(stream, (short)ctrlType);
                formatter.Serialize(stream, (short)isBEMF);
                formatter.Serialize(stream, saveHS);
                formatter.Serialize(stream, comPort);
                formatter.Serialize(stream, baudRate);
                isValid = true;
            }
            catch (Exception ex) {
                isValid = false;
                MotorControlPanel.ShowMessage(ex.Message, true);
            }
            finally {
                if (stream != null)
                    stream.Close();
            }
        }

        public void DeSerializeData(string fileName) {
            Stream stream = null;
            try {
                //2. Construct a BinaryFormatter and use it to
                // deserialize the data from the stream.
                IFormatter formatter = new BinaryFormatter();
                // Type lookups during deserialization go through a SettingsBinder given this
                // assembly.
                formatter.Binder = new SettingsBinder(typeof(SaveParams).Assembly);
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                ctrlType = (CtrlrType)(short)formatter.Deserialize(stream);
                isBEMF = (CtrlrType)(short)formatter.Deserialize(stream);
                saveHS = (System.Collections.Hashtable)formatter.Deserialize(stream);
                // A file that ends after the hashtable, or holds other types here, makes these
                // reads throw. That is treated as an older format: comPort and baudRate keep their
                // current values and the load still counts as valid.
                try {
                    comPort = (string)formatter.Deserialize(stream);
                    baudRate = (uint)formatter.Deserialize(stream);
                }
                catch {
                    isOldFile = true;
                }
                isValid = true;
            }
            catch (Exception ex) {
                isValid = false;
                MotorControlPanel.ShowMessage(ex.Message, true);
            }
            finally {
                if (stream != null)
                    stream.Close();
            }
        }

        public void Reset() {
            // Only the hashtable is cleared; the other fields keep their values.
            saveHS.Clear();
        }
    }
}
