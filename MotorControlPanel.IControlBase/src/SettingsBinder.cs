/*
 * Restricts which types binary deserialization of a settings file may create. BindToType maps each
 * assembly and type name in the stream to a Type or throws SerializationException, which stops the
 * read.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;

namespace MotorControlPanel.IControlBase
{
    /// <summary>
    /// Binder for a panel's binary settings file: admits only the panel's own types and the
    /// primitive, string, date and Hashtable types of the core library.
    /// </summary>
    public sealed class SettingsBinder : SerializationBinder
    {
        private readonly Assembly own;

        public SettingsBinder(Assembly own)
        {
            this.own = own;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only simple names are compared, so version, culture and key parts in the stream are
            // ignored.
            string asm = new AssemblyName(assemblyName).Name;
            Assembly core = typeof(object).Assembly;
            if (asm == own.GetName().Name)
            {
                Type ownType = own.GetType(typeName, false);
                if (ownType != null)
                    return ownType;
            }
            else if (asm == "mscorlib" || asm == core.GetName().Name)
            {
                // mscorlib is accepted alongside the running core library's name, so files written
                // where the core library was mscorlib still bind here.
                Type type = core.GetType(typeName, false);
                Type t = type;
                // Arrays are judged by their element type: System.Int32[][] passes as Int32, while
                // System.Object[] fails because Object is not in the list.
                while (t != null && t.IsArray)
                    t = t.GetElementType();
                if (t != null && (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)
                    || t == typeof(DateTime) || t == typeof(Hashtable)))
                    return type;
            }
            throw new SerializationException("Unexpected type in settings file: " + typeName);
        }
    }
}
