using System;

using System.Windows.Forms;
using System.Runtime.Remoting;

namespace melrorio
{
	// instances of the melrorio.Interop assembly should all be created using this class
	// to help with the abstraction of that assembly
	// the class binds to the interop assembly of the same version and, if requested, rethrows the exception when an instance cannot be created
	internal class xx_InteropWrapper
	{
		bool m_throwException;

		const string TYPENAME_XX_BRUSHEDITDIALOG = "melrorio.Interop.xx_BrushEditDialog";
		const string TYPENAME_XX_MAILMESSAGE = "melrorio.Interop.xx_MailMessage";

		public xx_InteropWrapper(bool throwException)
		{
			m_throwException = throwException;
		}

		public xx_InteropWrapper() : this(true)
		{ }

		private string InteropAssemblyName
		{
			get
			{
				return System.String.Format("melrorio.Interop, Version={0}, Culture=neutral, PublicKeyToken=null", typeof(xx_InteropWrapper).Assembly.GetName().Version);
			}
		}

		private System.Type GetType(string typeName)
		{
			return System.Type.GetType(typeName + ", " + InteropAssemblyName, false);
		}

		private object CreateInstance(string typeName)
		{
			object instance = null;

			try
			{
				instance = System.Activator.CreateInstance(this.InteropAssemblyName, typeName);

				ObjectHandle oh = instance as ObjectHandle;
				if ( oh != null )
				{
					instance = oh.Unwrap();
				}
			}
			catch (System.Exception ex)
			{
				xx_Debug.Fail("Unable to create instance of type '{0}'", -1, ex, new object[] { typeName });
				if (m_throwException)
				{
					throw ex;
				}
			}

			return instance;
		}

		public object CreateBrushEditDialog()
		{
			return CreateInstance(TYPENAME_XX_BRUSHEDITDIALOG);
		}

		public object CreateMailMessage()
		{
			return CreateInstance(TYPENAME_XX_MAILMESSAGE);
		}

		public System.Type GetSoftwareProtectionType()
		{
			return GetType("melrorio.Interop.SoftwareProtection");
		}
	}
}
