using System;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Resources;
using System.Configuration;

using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Globalization;
using System.Data.Common;

namespace melrorio
{
	/// <summary>
	/// Base configurationvalues and settings.
	/// </summary>
	public abstract class xx_ConfigurationValuesBase 
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of <see cref="xx_ConfigurationValuesBase"/> class.
		/// </summary>
		/// <param name="connectionString">The databaseconnectionstring.</param>
		public xx_ConfigurationValuesBase(string connectionString)
		{
			this.m_connectionString = connectionString;
		}

		#endregion

		#region Public Methods

		/// <summary> Loads all configurationvalues from database or iniFile </summary>
		public abstract void LoadConfigurationValues();

		public virtual void StartIniEdit()
		{
			LoadConfigurationValues();
		}

		/// <summary> Dummy update of iniFile </summary>
		public virtual void UpdateIniEdit()
		{
			System.Windows.Forms.MessageBox.Show("Not implemented");
		}

		#endregion

		#region Fields

		private string m_connectionString;
		private CultureInfo m_language;
		private Guid m_languageId;
		private Guid? m_countryId;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the database connection string.
		/// </summary>
		public virtual string ConnectionString
		{
			get { return m_connectionString; }
			set { m_connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the selected (or default) language.
		/// </summary>
		public CultureInfo Language
		{
			get { return m_language; }
			set { m_language = value; }
		}

		/// <summary>
		/// The id of the <see cref="Language"/> according to the current database.
		/// </summary>
		public Guid LanguageId
		{
			get { return m_languageId; }
			set { m_languageId = value; }
		}

		/// <summary>
		/// The id of the default country.
		/// </summary>
		public Guid? CountryId
		{
			get { return m_countryId; }
			set { m_countryId = value; }
		}

		#endregion

		#region Language Methods

		/// <summary>
		/// Converts a string to a culture, uses xx_Convert to convert value to
		/// CultureInfo and defaults to "en" on failure.
		/// </summary>
		/// <param name="value">Value representing a culture.</param>
		/// <returns>CultureInfo representing Value.</returns>
		public static CultureInfo ToCultureInfo(string value)
		{
			CultureInfo culture = xx_Convert.ToCultureInfo(value);
			if (null == culture)
				culture = new CultureInfo("en");
			return culture;
		}

		/// <summary>
		/// Returns the <see cref="LanguageId"/> for culture with code 'language'.
		/// </summary>
		/// <param name="language">The language code to find the id for.</param>
		/// <returns>The LanguageId for 'language'.</returns>
		protected virtual Guid GetLanguageID(string language)
		{
			return GetLanguageID<Guid>(language, Guid.Empty);
		}
		/// <summary>
		/// Returns the <see cref="LanguageId"/> for culture with code 'language'.
		/// </summary>
		/// <param name="language">The language code to find the id for.</param>
		/// <returns>The LanguageId for 'language'.</returns>
		protected LID GetLanguageID<LID>(string language, LID defaultLanguageId)
		{
			LID result = defaultLanguageId;
			xx_Database database = new xx_Database(ConnectionString);
			try
			{
				if (database.OpenConnection())
				{
					xx_DbConvert.TypeToDbType(typeof(LID));
					xx_DbValue<LID> defaultValue = new xx_DbValue<LID>(defaultLanguageId);
					DbParameter pId = database.CreateParam("id", defaultValue.DbType, defaultValue.Value);
					pId.Direction = ParameterDirection.Output;
					DbDataReader reader = database.Execute("xx_get_language_id", CommandType.StoredProcedure, true, pId,
						database.CreateParam("CultureCode", language));
					if (null != reader)
					{
						reader.Close();
						if (pId.Value is LID)
							result = (LID)pId.Value;
					}
					database.CloseConnection();
				}
			}
			catch (DBConcurrencyException errConcurrency)
			{
				xx_BaseForm.ShowConcurrencyMessagebox(errConcurrency);
			}
			catch (SqlException errSql)
			{
				xx_BaseForm.ShowSqlExceptionMessagebox(errSql);
			}
			catch (Exception errGeneral)
			{
				xx_BaseForm.ShowGeneralErrorMessagebox(errGeneral);
			}
			return result;
		}

		/// <summary>
		/// Gets the <see cref="CountryId"/> for 'country' in <see cref="LanguageId"/>.
		/// </summary>
		/// <param name="country">The country name.</param>
		/// <returns>The CountryId.</returns>
		protected virtual Guid? GetCountryID(string country)
		{
			Guid? result = null;

			SqlConnection sqlConnection = null;
			try
			{
				sqlConnection = new SqlConnection(ConnectionString);
				if (xx_DbConnection.CanConnect(sqlConnection))
				{
					sqlConnection.Open();
					SqlCommand sqlCommand = new SqlCommand("xx_get_country_id", sqlConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;

					SqlParameter idParameter = new SqlParameter();
					idParameter.ParameterName = "@ID";
					idParameter.SqlDbType = SqlDbType.UniqueIdentifier;
					idParameter.Direction = ParameterDirection.Output;
					sqlCommand.Parameters.Add(idParameter);

					sqlCommand.Parameters.Add(new SqlParameter("@Country", country));
					sqlCommand.Parameters.Add(new SqlParameter("@language_id", m_languageId));
					sqlCommand.UpdatedRowSource = UpdateRowSource.OutputParameters;
					sqlCommand.ExecuteNonQuery();
					result = xx_DbConvert.ToNullableGuid(sqlCommand.Parameters["@ID"].Value);
				}
			}
			catch (DBConcurrencyException errConcurrency)
			{
				xx_BaseForm.ShowConcurrencyMessagebox(errConcurrency);
			}
			catch (SqlException errSql)
			{
				xx_BaseForm.ShowSqlExceptionMessagebox(errSql);
			}
			catch (Exception errGeneral)
			{
				xx_BaseForm.ShowGeneralErrorMessagebox(errGeneral);
			}
			finally
			{
				if (null != sqlConnection)
					sqlConnection.Close();
			}
			return result;
		}

		#endregion


		/// <summary> Write 'connectionString' to config file. </summary>
		public virtual void WriteConnectionString(string connectionString)
		{
			System.Configuration.Configuration myConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
			if (null != myConfig)
			{
				foreach (ConnectionStringSettings setting in myConfig.ConnectionStrings.ConnectionStrings)
				{
					setting.ConnectionString = connectionString;
				}
				myConfig.Save();
			}
			ConnectionString = connectionString;
		}

		/// <summary> Initializes <see cref="CultureInfo"/> from 'tmpLanguage' and sets it for the current thread. </summary>
		public virtual void LoadLanguageSetting(string tmpLanguage)
		{
			if (!string.IsNullOrEmpty(tmpLanguage))
			{
				Language = xx_Convert.ToCultureInfo(tmpLanguage);
				if (null == m_language) //Using unknown locale or programmercode
					m_language = ToCultureInfo(tmpLanguage); //Use english
				Thread.CurrentThread.CurrentUICulture = m_language;
				LanguageId = GetLanguageID(m_language.TwoLetterISOLanguageName);
				CountryId = GetCountryID("België");
			}
			else //Setting missing, use 'en' as last resort
			{
				xx_Debug.Fail("Setting Language not found, using default", 101);
				LoadLanguageSetting("en");
			}
		}
	}
}
