/*
 * Loads and saves settings rows of an xx_Settings table for one module and username, with an empty
 * string standing for none. ReadData puts every matching row into the inherited section and value
 * model. Save reads a fresh copy of the rows into a second instance, then inserts, updates and
 * deletes rows inside one transaction so that the table matches the model. The newest last_updated
 * of those rows serves as the cache time, and ReadCacheTime re-queries it only when the stored
 * result is older than ten seconds. A per-instance Mutex serialises the database work of ReadData,
 * Save and ReadCacheTimeFromDb.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Data.Common;
using System.Drawing;
using System.Data;

namespace melrorio.Settings
{
    public class xx_MsSqlDataSource : xx_DataSource
    {
        /// <summary>
        /// The connection string, followed by ";module" and ";username" when they are non-empty.
        /// </summary>
        string m_cacheId = null;
        /// <summary>
        /// Unnamed, so it only orders threads using this one instance. Mutex lets its owning thread
        /// re-enter, which allows ReadCacheTimeFromDb to lock again inside Save.
        /// </summary>
        Mutex m_dbMutex = null;
        xx_Database m_db = null;

        string m_connectionString = null;
        string m_module = null;
        string m_username = null;

        CacheResult m_cacheResult = null;
        /// <summary>
        /// Age after which ReadCacheTime asks the database again.
        /// </summary>
        TimeSpan m_validCacheAge = new TimeSpan(0, 0, 10); // ten seconds

        /// <summary>
        /// A null module or username becomes "", which is also the value the WHERE clauses filter
        /// on. Example: connection "Server=s;Database=d", module "app" and username "" give the id
        /// "Server=s;Database=d;app".
        /// </summary>
        public xx_MsSqlDataSource(string module, string username, string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentNullException("connectionString cannot be null or empty");
            }

            this.m_connectionString = connectionString;
            
            if (module == null)
            {
                module = "";
            }

            if (username == null)
            {
                username = "";
            }

            this.m_module = module;
            this.m_username = username;

            this.m_dbMutex = new Mutex();
            this.m_db = new xx_Database(connectionString);

            StringBuilder sblCacheId = new StringBuilder();
            sblCacheId.Append(connectionString);

            if (!string.IsNullOrEmpty(this.m_module))
            {
                sblCacheId.AppendFormat(";{0}", this.m_module);
            }

            if (!string.IsNullOrEmpty(this.m_username))
            {
                sblCacheId.AppendFormat(";{0}", this.m_username);
            }
            
            this.m_cacheId = sblCacheId.ToString();
        }

        /// <summary>
        /// Builds an independent instance with its own mutex and xx_Database. Save uses it to read
        /// the current rows without touching this model.
        /// </summary>
        xx_MsSqlDataSource(xx_MsSqlDataSource ds)
            : this(ds.m_module, ds.m_username, ds.m_connectionString)
        {
        }

        public string Username
        {
            get { return m_username; }
        }

        public override string CacheId
        {
            get { return this.m_cacheId; }
        }

        public override Image Image
        {
            get
            {
                Image image = null;
                if (string.IsNullOrEmpty(m_username))
                {
                    image = xx_Translate.Images.Database16x16;
                }
                else
                {
                    image = xx_Translate.Images.User16x16;
                }

                return image;
            }
        }

        public override string DisplayName
        {
            get
            {
                string name = null;

                if (string.IsNullOrEmpty(m_username))
                {
                    name = "Database settings";
                }
                else
                {
                    name = "User-specific database settings";
                }

                return name;
            }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Mirrors the value into m_cacheResult, creating one if needed. A new CacheResult starts
        /// its age now, so it counts as fresh for the next ten seconds.
        /// </summary>
        public override DateTime CacheTime
        {
            get { return base.CacheTime; }
            protected set
            {
                base.CacheTime = value;
                if (m_cacheResult == null)
                {
                    m_cacheResult = new CacheResult();
                }
                m_cacheResult.CacheTime = value;
            }
        }

        /// <summary>
        /// Rows are put into the existing model without clearing it first, and each value keeps the
        /// raw object returned by the reader. The cache time is read after the row lock is
        /// released; ReadCacheTimeFromDb takes the lock again itself.
        /// </summary>
        public override void ReadData()
        {
            xx_Timing stopWatch = new xx_Timing();
            stopWatch.Start();

            using (xx_LockMutexHelper mutexHelper = new xx_LockMutexHelper(m_dbMutex))
            {
                DbDataReader dr = m_db.Execute("SELECT [section], [config], [value] " +
                                                "FROM [xx_Settings] " +
                                                "WHERE [module] = @module " +
                                                "AND [username] = @username", CommandType.Text, false,
                                                    m_db.CreateParam("module", m_module),
                                                    m_db.CreateParam("username", m_username));

                if (dr != null)
                {
                    while (dr.Read())
                    {
                        string section = dr.GetString(0);
                        string name = dr.GetString(1);
                        object value = dr.GetValue(2);

                        this.Put(section, name, value);
                    }

                    dr.Close();
                }
            }

            stopWatch.Time("xx_DbDataSource.ReadData");
            this.CacheTime = ReadCacheTime();
            stopWatch.Time("xx_DbDataSource.ReadData: ReadCacheTime");
            stopWatch.TimeTotal("xx_DbDataSource.ReadData");
        }

        /// <summary>
        /// A null or empty section is stored as "". last_updated comes from the server clock, which
        /// later feeds the cache time.
        /// </summary>
        public void AddSettingInDb(string section , string name, string value)
        {
            if (string.IsNullOrEmpty(section))
            {
                section = "";
            }

            DbDataReader dr = m_db.Execute("INSERT INTO xx_Settings ([module], [username], [section], [config], [value], [last_updated]) " +
                                            "VALUES (@module, @username, @section, @config, @value, GETDATE())", CommandType.Text, true,
                                                m_db.CreateParam("module",m_module),
                                                m_db.CreateParam("username",m_username),
                                                m_db.CreateParam("section", section),
                                                m_db.CreateParam("config",name),
                                                m_db.CreateParam("value", value));

            if (dr != null)
            {
                dr.Close();
            }
        }

        /// <summary>
        /// The row is matched on all four key columns: module, username, section and config.
        /// </summary>
        public void UpdateSettingInDb(string section, string name, string value)
        {
            if (string.IsNullOrEmpty(section))
            {
                section = "";
            }

            DbDataReader dr = m_db.Execute("UPDATE xx_Settings SET [value] = @value, last_updated = GETDATE() " +
                                            "WHERE [module] = @module AND [username] = @username AND [section] = @section AND [config] = @config", CommandType.Text, true,
                                                m_db.CreateParam("module", m_module),
                                                m_db.CreateParam("username", m_username),
                                                m_db.CreateParam("section", section),
                                                m_db.CreateParam("config", name),
                                                m_db.CreateParam("value", value));

            if (dr != null)
            {
                dr.Close();
            }
        }

        public void DeleteSettingInDb(string section, string name)
        {
            if (string.IsNullOrEmpty(section))
            {
                section = "";
            }

            DbDataReader dr = m_db.Execute("DELETE FROM xx_Settings " +
                                            "WHERE [module] = @module AND [username] = @username AND [section] = @section AND [config] = @config", CommandType.Text, true,
                                                m_db.CreateParam("module", m_module),
                                                m_db.CreateParam("username", m_username),
                                                m_db.CreateParam("section", section),
                                                m_db.CreateParam("config", name));

            if (dr != null)
            {
                dr.Close();
            }
        }

        /// <summary>
        /// Values are compared with Object.Equals, so a difference in type as well as in content
        /// counts as a change. Example: with rows a.x=1 and a.y=2 and a model holding a.x=1 and
        /// a.z=3, z is inserted, x is left alone and y is deleted.
        /// </summary>
        public override void Save()
        {
            xx_MsSqlDataSource diffSource = new xx_MsSqlDataSource(this);
            diffSource.ReadData();
            
            // Starts with every row read. Each row matched by the model is removed, so what
            // remains is the rows the model no longer has.
            List<xx_Value> deleteValues = new List<xx_Value>(diffSource.QueryValues("*", "*"));

            using (xx_LockMutexHelper mutexHelper = new xx_LockMutexHelper(m_dbMutex))
            {
                m_db.StartTransaction();

                try
                {
                    foreach (xx_Section section in this.Sections)
                    {
                        foreach (xx_Value value in section)
                        {
                            string valueAsText = xx_ParserHelper.FormatValue(value.Value);
                            xx_Value diffValue = diffSource.QueryValue(section.Name, value.Name);

                            if (diffValue == null)
                            { // add
                                this.AddSettingInDb(section.Name, value.Name, valueAsText);
                            }
                            else if (!Object.Equals(diffValue.Value, value.Value))
                            { // update
                                this.UpdateSettingInDb(section.Name, value.Name, valueAsText);
                            }

                            if (diffValue != null)
                            {
                                deleteValues.Remove(diffValue);
                            }
                        }
                    }

                    foreach (xx_Value deleteValue in deleteValues)
                    {
                        DeleteSettingInDb(deleteValue.Section.Name, deleteValue.Name);
                    }

                    m_db.CommitTransaction();
                    // Reloaded after the commit, so the cache time reflects the last_updated
                    // stamps just written.
                    this.m_cacheResult = ReadCacheTimeFromDb();
                }
                catch (Exception ex)
                {
                    m_db.RollbackTransaction();
                    throw ex;
                }
            }
        }

        /// <summary>
        /// MAX over no rows yields NULL, which leaves CacheTime at DateTime.MinValue. A missing
        /// reader also falls back to a default CacheResult.
        /// </summary>
        CacheResult ReadCacheTimeFromDb()
        {
            CacheResult result = null;

            using (xx_LockMutexHelper mutexHelper = new xx_LockMutexHelper(m_dbMutex))
            {
                DbDataReader dr = m_db.Execute("SELECT MAX([last_updated]) FROM [xx_Settings] " +
                                                "WHERE [module] = @module AND [username] = @username", CommandType.Text, false,
                                                    m_db.CreateParam("module", m_module),
                                                    m_db.CreateParam("username", m_username));

                if (dr != null)
                {
                    if (dr.Read())
                    {
                        result = new CacheResult(dr);
                    }

                    dr.Close();
                }
            }

            if (result == null)
            {
                result = new CacheResult();
            }

            return result;
        }

        protected override DateTime ReadCacheTime()
        {
            // A missing result and a result whose age has reached m_validCacheAge both trigger a
            // fresh query.
            if (this.m_cacheResult == null || (this.m_cacheResult != null && this.m_cacheResult.IsOutdated(this.m_validCacheAge)))
            {
                this.UpdateLastCacheResult();
            }

            return this.m_cacheResult.CacheTime;
        }

        void UpdateLastCacheResult()
        {
            m_cacheResult = ReadCacheTimeFromDb();
        }

        /// <summary>
        /// Pairs the database timestamp with the local time at which this object was created. Age
        /// is measured from creation, not from the database time.
        /// </summary>
        class CacheResult
        {
            DateTime m_cacheTime = DateTime.MinValue;
            DateTime m_cacheAge;

            public CacheResult(DbDataReader dr)
                : this()
            {
                if (!dr.IsDBNull(0))
                {
                    m_cacheTime = dr.GetDateTime(0);
                }
            }

            public CacheResult()
            {
                this.m_cacheTime = DateTime.MinValue;
                this.m_cacheAge = DateTime.Now;
            }

            public DateTime CacheTime
            {
                get { return m_cacheTime; }
                set { m_cacheTime = value; }
            }

            /// <summary>
            /// Uses &gt;=, so a result created at t is already outdated at exactly t + 10 s.
            /// </summary>
            public bool IsOutdated(TimeSpan validCacheAge)
            {
                return ((DateTime.Now - m_cacheAge) >= validCacheAge);
            }

            public DateTime CacheAge
            {
                get { return m_cacheAge; }
            }
        }
    }
}
