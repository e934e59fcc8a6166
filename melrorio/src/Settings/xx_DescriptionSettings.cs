/*
 * Builds settings from ".ind" files that sit in "Lan…" subfolders beside a given ini file, chosen
 * by the current UI culture. For a non-English culture it adds sources from the most specific
 * folder to the least: full culture name, then two-letter name, then first letter. The English
 * folders LanEN and LanE are always added last.
 */
using System;
using System.IO;
using System.Globalization;

namespace melrorio.Settings
{
	/// <summary>
	/// This class is used to read and load the ind file (ini language file).
	/// </summary>
	internal class xx_DescriptionSettings : xx_Settings
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iniFile">The path of the ini file (PLAN-IT.ini)</param>
		internal xx_DescriptionSettings(String iniFile)
		{
			if (String.IsNullOrEmpty(iniFile))
			{
				throw new ArgumentNullException(@"iniFile cannot be null or empty");
			}

			String directory = Path.GetDirectoryName(iniFile);
			String indFileName = Path.ChangeExtension(Path.GetFileName(iniFile), @"ind");

			if (!String.Equals(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, @"en", StringComparison.InvariantCultureIgnoreCase))
			{
				// For main.ini under culture nl-NL, this yields Lannl-NL\main.ind, then
				// Lannl\main.ind and Lann\main.ind in the ini file's folder.
				this.AddDataSource(new xx_IniDataSource(Path.Combine(directory, Path.Combine(String.Format(@"Lan{0}", CultureInfo.CurrentUICulture.Name), indFileName))));
				this.AddDataSource(new xx_IniDataSource(Path.Combine(directory, Path.Combine(String.Format(@"Lan{0}", CultureInfo.CurrentUICulture.TwoLetterISOLanguageName), indFileName))));
				this.AddDataSource(new xx_IniDataSource(Path.Combine(directory, Path.Combine(String.Format(@"Lan{0}", CultureInfo.CurrentUICulture.TwoLetterISOLanguageName[0]), indFileName))));
			}

			this.AddDataSource(new xx_IniDataSource(Path.Combine(directory, Path.Combine("LanEN", indFileName))));
			this.AddDataSource(new xx_IniDataSource(Path.Combine(directory, Path.Combine("LanE", indFileName))));
		}

		#endregion
	}
}
