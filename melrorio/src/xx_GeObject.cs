/*
 * Base class for the geometry types, providing deep copies through binary serialization and a
 * modification event. Clone writes the whole object graph to a memory stream with BinaryFormatter
 * and reads it back, so each type reachable from the object has to be marked Serializable. While
 * reading, xx_CustomSerializationBinder resolves each recorded type by searching the assemblies
 * already loaded in the current application domain.
 */
using System;

namespace melrorio
{
    [Serializable]
	public abstract class xx_GeObject : ICloneable
	{
		public virtual object Clone()
		{
            System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // Types are resolved by full assembly name, ignoring case, from loaded assemblies
            // only.
            formatter.Binder = new xx_CustomSerializationBinder();
            System.IO.Stream stream = new System.IO.MemoryStream();
            formatter.Serialize(stream, this);
            // Serialize leaves the position at the end, so the stream is rewound before reading.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            return formatter.Deserialize(stream);
		}
        public event ObjectModifiedDelegate ObjectModified;

        public delegate void ObjectModifiedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Raises ObjectModified with this object as sender; does nothing when no handler is
        /// attached.
        /// </summary>
        protected void OnObjectModifedDelegate(EventArgs e)
        {
            if (ObjectModified != null)
            {
                ObjectModified(this, e);
            }
        }

        
    }

    internal sealed class xx_CustomSerializationBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Logs through xx_Debug.Message and returns null when either the assembly or the type
        /// inside it cannot be found.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            // For each assemblyName/typeName that you want to deserialize to
            // a different type, set typeToDeserialize to the desired type.
            System.Reflection.Assembly lAssembyl = FindAssembly(assemblyName);
            if (lAssembyl == null)
            {
                xx_Debug.Message("xx_CustomSerializationBinder: AssemblyName '{0}' not found in current app domain", assemblyName);
            }
            else
            {
                typeToDeserialize = lAssembyl.GetType(typeName, false);
            }
            if (typeToDeserialize == null)
            {
                xx_Debug.Message("xx_CustomSerializationBinder: Type '{0}' of assembly '{1}' not found", typeName, assemblyName);
            }

            // The following line of code returns the type.
            return typeToDeserialize;
        }
        //!
        //! function finds assembly by name
        //! 
        //! @param assemblyName ... AssemblyFullName
        //! @refval ... assembly with name 'assemblyName' or null if not found
        private static System.Reflection.Assembly FindAssembly(string assemblyName)
        {
            // Linear scan of loaded assemblies; the first FullName matching without regard to case
            // is returned, otherwise null.
            System.Reflection.Assembly lReturn = null;
            foreach (System.Reflection.Assembly lAssembyl in System.AppDomain.CurrentDomain.GetAssemblies())
            {
                if (String.Equals(lAssembyl.FullName, assemblyName, StringComparison.InvariantCultureIgnoreCase))
                {
                    lReturn = lAssembyl;
                    break;
                }
            }
            return lReturn;
        }

    }
}
