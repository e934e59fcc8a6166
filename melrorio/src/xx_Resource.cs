/*
 * Looks up localized strings, images, icons and other resource objects through one ResourceManager
 * per assembly, kept in a static table shared by all callers. Init must register a manager for an
 * assembly, or for the default assembly set with SetDefaultAssembly, before its lookups succeed.
 * The string overloads all end in the key-array GetString, and the image, icon and file getters
 * all end in the three-argument GetObject. Both report problems through xx_Debug.Fail and hand
 * back placeholders instead of null.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace melrorio
{
	/// <summary>
	/// Summary description for xx_Resource.
	/// </summary>
	public class xx_Resource
	{
        /// <summary>
        /// Wraps the current thread's UI culture, so the overloads without a culture argument
        /// resolve against whatever culture that thread has at call time.
        /// </summary>
        static CultureInfo CurrentUICulture
        {
            get
            {
                return System.Threading.Thread.CurrentThread.CurrentUICulture;
            }
            set
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = value;
            }
        }

		public static void Init( Assembly callingAssembly, string baseName )
		{
			// The match ignores case, so "MELRORIO.RESOURCES" is redirected too; the manager is
			// then registered under the assembly of xx_Translate, not the one passed in.
			if (string.Equals(baseName, "melrorio.Resources", StringComparison.InvariantCultureIgnoreCase))
			{
				baseName = "melrorio.Properties.Resources"; // to find both "Properties.Resources" (New) and "Resources" (Old) as resource files!
				callingAssembly = typeof(xx_Translate).Assembly;
			}

			ResourceManager resourceManager = new ResourceManager( baseName, callingAssembly );
			resourceManager.IgnoreCase = true; // give me a case insensitive reading!
			// Calling Init again for the same assembly replaces its manager, so the last base name
			// given wins.
			if( m_resourceManagers.Contains( callingAssembly ) )
			{
				m_resourceManagers[ callingAssembly ] = resourceManager;
			}
			else
			{
				m_resourceManagers.Add( callingAssembly, resourceManager );
			}
		}

		public static void SetDefaultAssembly( Assembly defaultAssembly )
		{
			m_defaultAssembly = defaultAssembly;
		}

		public static Assembly GetDefaultAssembly()
		{
			return m_defaultAssembly;
		}

		public static string GetString( string key, Assembly callingAssembly )
		{
			return GetString( key, CurrentUICulture, callingAssembly );
		}
		public static string GetString( string[] keys, Assembly callingAssembly )
		{
			return GetString( keys, CurrentUICulture, callingAssembly );
		}

		/// <summary>
		/// GetCallingAssembly yields the assembly of the code calling this overload, so its own
		/// manager is used; an unknown culture name throws in the CultureInfo constructor before
		/// any lookup.
		/// </summary>
		public static string GetString( string key, string language )
		{
			Assembly callingAssembly=Assembly.GetCallingAssembly();
			return GetString( key, new CultureInfo( language ), callingAssembly );
		}

		public static string GetString( string key, System.Globalization.CultureInfo cultureInfo )
		{
			Assembly callingAssembly=Assembly.GetCallingAssembly();
			return GetString( key, cultureInfo, callingAssembly );
		}
		public static string GetString( string key, System.Globalization.CultureInfo cultureInfo, Assembly callingAssembly  )
		{
			return GetString(new string[]{key}, cultureInfo, callingAssembly );
		}
		/// <summary>
		/// Tries the keys in order and stops at the first that gives a non-null value other than
		/// the "***TRANS***" marker. A key that gives the marker is retried in the invariant
		/// culture. For example, with keys {"A","B"}, a missing "A" gives null, so "B" is tried
		/// next.
		/// </summary>
		public static string GetString( string[] keys, System.Globalization.CultureInfo cultureInfo, Assembly callingAssembly  )
		{
			string text=null;

			try
			{
				if( callingAssembly != null )
				{
					ResourceManager resourceManager = GetResourceManager( callingAssembly);

					if( resourceManager != null )
					{
						foreach (string key in keys)
						{
							try
							{
								text = resourceManager.GetString( key, cultureInfo );
							}
							catch(Exception exc) 
							{
								xx_Debug.Fail("Failed to call GetString from the resource manager", 10304, exc);
							}

							if( text == "***TRANS***" ) 
							{
								// if value is not found look for it in the neutral language
								try
								{
									// An empty culture name is the invariant culture, so
									// ResourceManager reads the neutral resources for this key.
									text = GetResourceManager( callingAssembly ).GetString( key,  new CultureInfo("") );
								}
								catch(Exception exc) 
								{
									xx_Debug.Fail("Failed to call GetString from the resource manager", 10305, exc);
								}
							}
							if( text != null && text != "***TRANS***")
							{
								break;
							}//of if text
						}//of foreach key
					}
					else
					{
						xx_Debug.Fail( "No resourceManager defined for this assembly '{0}'. First call xx_Resource.Init", 10301, callingAssembly.FullName);
					}//of resourceManger != null
				}
				else
				{
					xx_Debug.Fail( "Invalid assembly", 10302 );
				}//of callingAssembly != null
			}//of try get string
			catch(Exception ex)
			{
				xx_Debug.Fail("Unable to get resource string '" + String.Join(",", keys) + "'", 10300, ex);
			}//of catch

			// If no translated string was found, return the internal string as is
			if( text == null )
			{
				// For example, keys {"A","B"} whose last lookup gave null produce "[?:A,B]", which
				// marks the missing text on screen instead of failing.
				text = string.Format( "[?:{0}]", String.Join(",", keys) );
			}
			return text;
		}

		public static Image GetImage( string key, Assembly callingAssembly  )
		{
			// GetObject returns a bare object when the key is missing, so the as-cast gives null
			// here and the 1x1 bitmap below is used; callers always get an Image.
			Image image = GetObject( key, CurrentUICulture, callingAssembly ) as Image;
			if (image == null)
			{
				image = new Bitmap(1,1); // create a dummy bitmap
			}

			return image;
		}

		/// <summary>
		/// Get the data of a file, usually in format CSV or XML, which has been added to the Resources of the project
		/// </summary>
		/// <param name="key"></param>
		/// <param name="assembly"></param>
		/// <returns></returns>
		public static object GetFile( string key, Assembly assembly )
		{
			object data = GetObject( key, CurrentUICulture, assembly );
			if (data == null)
			{
				data = new object(); // create a dummy object
			}

			return data;
		}

		public static Icon GetIcon( string key, Assembly assembly  )
		{
			// As with images, a missing or non-icon resource yields an icon built from a 1x1
			// bitmap, so callers always get an Icon.
			Icon icon = GetObject( key, CurrentUICulture, assembly ) as Icon;
			if (icon == null)
			{
				Bitmap bmp = new Bitmap(1,1); // create an empty bitmap
				icon = Icon.FromHandle(bmp.GetHicon()); // create an icon of the empty bitmap
			}

			return icon;
		}

		public static object GetObject( string key, string language )
		{
			Assembly callingAssembly=Assembly.GetCallingAssembly();
			return GetObject( key, new CultureInfo( language ), callingAssembly );
		}
		public static object GetObject( string key, System.Globalization.CultureInfo cultureInfo )
		{
			Assembly callingAssembly=Assembly.GetCallingAssembly();
			return GetObject( key, cultureInfo, callingAssembly );
		}
		public static object GetObject( string key, System.Globalization.CultureInfo cultureInfo, Assembly callingAssembly  )
		{
			// Starting with a non-null object, and replacing a null result in the finally block,
			// means callers get a non-null object even when no manager is registered or the lookup
			// throws.
			object data = new object();

			if( callingAssembly != null )
			{
				ResourceManager resourceManager = GetResourceManager( callingAssembly);

				if( resourceManager != null )
				{
					try 
					{
						data = resourceManager.GetObject( key, cultureInfo );
					}
					catch(Exception exc) 
					{
						xx_Debug.Fail("Failed to call GetObject from the resource manager", 10303, exc);
					}
					finally 
					{
						if (data == null)
						{
							data  = new object();
						}
					}
				}
				else
				{
					xx_Debug.Fail( "No resourceManager defined for this assembly '{0}'. First call xx_Resource.Init", 10301, callingAssembly.FullName);
				}//of resourceManger != null
			}
			else
			{
				xx_Debug.Fail( "Invalid assembly", 10302 );
			}//of callingAssembly != null

			return data;
		}

		public static ResourceManager GetResourceManager( Assembly callingAssembly )
		{
			// The Hashtable indexer gives null for an assembly that was never registered, so the
			// lookup falls back to the default assembly's manager; the result is null only if
			// neither one is registered.
			ResourceManager resourceManager = m_resourceManagers[callingAssembly] as ResourceManager;
			if( resourceManager == null && m_defaultAssembly != null )
			{
				resourceManager = m_resourceManagers[m_defaultAssembly] as ResourceManager;
			}

			return resourceManager;
		}


        /// <summary>
        /// Keyed by Assembly, valued by ResourceManager; the table is static, so every Init call in
        /// the process writes to the same table.
        /// </summary>
        protected static Hashtable m_resourceManagers = new Hashtable();
        protected static Assembly m_defaultAssembly = null;
	}
}
