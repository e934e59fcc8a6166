/*
 * Runs the startup sequence of a Windows Forms application that depends on a SQL Server database,
 * all inside the constructor. The constructor registers itself as the active instance, sets the UI
 * culture, initialises resources, hooks a trace listener and shows the splash screen. It then gets
 * the start menu and connection from subclass overrides and verifies the connection, possibly
 * letting the user edit it. Next it calls ReloadSettings, UpdateDatabase and LoadData in that
 * order, then closes the splash and makes the start menu the main form. Each failure branch the
 * constructor checks ends in CloseApplication, which removes the trace listener and ends the
 * process; closing the main form does the same.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using melrorio.VersionCheck;
using System.Diagnostics;
using System.Threading;
using System.Data.SqlClient;
using System.Globalization;

namespace melrorio {
    public abstract class xx_DbApplicationContext : ApplicationContext {
        #region private variables
        /// <summary>
        /// Last constructed context, assigned first thing in the constructor so ActiveInstance
        /// already returns it while the overrides below run during construction.
        /// </summary>
        private static xx_DbApplicationContext m_activeInstance;
        /// <summary>
        /// Added to Trace.Listeners in the constructor and removed again in CloseApplication; it is
        /// also handed to the start menu when that is an xx_MainMenu.
        /// </summary>
        private xx_DebugTraceListener m_debugTraceListener;
        #endregion
        #region constructor
            /// <summary>
            /// These are all called from the base constructor, before the derived class's
            /// constructor body has run, so overrides can rely only on field initialisers and
            /// static state.
            /// </summary>
            public abstract Form GetStartMenu();
            public abstract SqlConnection GetSqlConnection();
            public abstract void LoadData();
            public abstract void ReloadSettings();
            public abstract void UpdateDatabase();

            /// <summary>
            /// Defaults: connection is checked, main form and splash screen are both shown.
            /// </summary>
            public xx_DbApplicationContext() : this(false) { }
            public xx_DbApplicationContext(bool ignoreConnection) : this(ignoreConnection, true, true) { }
            /// <summary>
            /// initialises a new instance of the xx_DbApplicationContext
            /// </summary>
            public xx_DbApplicationContext(bool ignoreConnection, bool showMainForm, bool showSplashScreen){
                m_activeInstance = this;
                // Makes resource lookups use the same culture as number and date formatting.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
                xx_Resource.Init(typeof(xx_Translate).Assembly, "melrorio.Resources");
                m_debugTraceListener = new xx_DebugTraceListener();
                // From here on, Trace output such as that from xx_Debug.Message reaches the debug
                // window.
                Trace.Listeners.Add(m_debugTraceListener);
                // The splash form is always requested and a null result is fatal (code 10004),
                // even when showSplashScreen is false and the form is never shown.
                Form splashScreen = GetSplashScreen();
                if (splashScreen != null) {
                    Stopwatch splashScreenWatch = null;
                    if (showSplashScreen) {
                        splashScreen.Show();
                        splashScreenWatch = new Stopwatch();
                        splashScreenWatch.Start();
                        // Lets the splash screen paint before the blocking startup work below
                        // starts.
                        Application.DoEvents();
                    }
                    Form mainMenu = GetStartMenu();
                    if (mainMenu != null) {
                        SqlConnection connection = GetSqlConnection();
                        // With ignoreConnection true both the null test and CheckConnection are
                        // skipped, so a null connection is accepted and stored globally.
                        if (ignoreConnection || connection != null) {
                            // CheckConnection may prompt the user repeatedly to edit the
                            // connection string; it returns false only when the user gives up.
                            if (ignoreConnection || xx_DbConnection.CheckConnection(connection)) {
                                if (!ignoreConnection){
                                    // To avoid a cached connection string in the settings, we'll refresh the connectionstrings section.
                                    ConfigurationManager.RefreshSection("connectionStrings");
                                    // Now reload the settings.
                                    ReloadSettings();
                                }
                                try {
                                    xx_GlobalInfo.ActiveInstance.SqlConnection = connection;
                                    UpdateDatabase();
                                    LoadData();
                                    if (showSplashScreen) {
                                        if (splashScreenWatch != null) {
                                            splashScreenWatch.Stop();
                                            // Pads the splash time up to the minimum: with the
                                            // default 1000 ms and 300 ms of work, dif is 700 and
                                            // the thread sleeps 700 ms; after 1500 ms of work dif
                                            // is negative and there is no wait.
                                            long dif = GetMinimumSplashScreenDisplayTime() - splashScreenWatch.ElapsedMilliseconds;
                                            if (dif > 0) {
                                                Thread.Sleep((int)dif);
                                            }
                                        }
                                        splashScreen.Close();
                                    }
                                    // Only an xx_MainMenu start menu receives the trace listener;
                                    // other forms are shown without it.
                                    xx_MainMenu mainMenu2 = mainMenu as xx_MainMenu;
                                    if (mainMenu2 != null) {
                                        mainMenu2.TraceListner = m_debugTraceListener;
                                    }
                                    // Setting MainForm makes the context call OnMainFormClosed
                                    // when this form closes, which ends the process.
                                    this.MainForm = mainMenu;
                                    if (showMainForm) {
                                        mainMenu.Show();
                                    } else {
                                        // A hidden main form still keeps the application running
                                        // until it is closed.
                                        mainMenu.Visible = false;
                                    }
                                } catch (xx_DbMaintenanceException ex) {
                                    // Each handled maintenance type shows its own message; a type
                                    // not matched here shows nothing, and the application closes
                                    // in every case.
                                    switch (ex.Type) {
                                        case xx_DbMaintenanceExceptionType.DatabaseToNew:
                                            ShowDatabaseToNewForApplicationMessage(ex);
                                            break;
                                        case xx_DbMaintenanceExceptionType.UpdateCanceled:
                                            MessageBox.Show(xx_Translate.DatabaseMaintenanceCanceled, xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        case xx_DbMaintenanceExceptionType.Unknown:
                                            MessageBox.Show(string.Format(xx_Translate.UnknownMaintenanceExceptionMsg, ex.ToString()), xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        case xx_DbMaintenanceExceptionType.DatabaseTooOld:
                                            DatabaseTooOldForApplication(ex);
                                            break;
                                    }
                                    CloseApplication();
                                } catch (Exception ex) {
                                    // Any other exception from settings, database update, data
                                    // loading or form display is shown with its full text before
                                    // closing.
                                    MessageBox.Show(string.Format(xx_Translate.UnkownApplicationExceptionMsg, ex.ToString()), xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    CloseApplication();
                                }
                            } else {
                                // The password is masked before the connection string is written
                                // to the trace log.
                                SqlConnectionStringBuilder logBuilder = new SqlConnectionStringBuilder(connection.ConnectionString);
                                if (!string.IsNullOrEmpty(logBuilder.Password)) {
                                    logBuilder.Password = "*****";
                                }
                                xx_Debug.Fail("Unable to connect to the database. ConnectionString: '{0}'", 10003, logBuilder.ConnectionString);
                                CloseApplication();
                                return;
                            }
                        } else {
                            // Error codes identify the failed step: 10001 null connection, 10002
                            // null start menu, 10003 unreachable database, 10004 null splash
                            // screen.
                            xx_Debug.Fail("Invalid connection returned", 10001);
                            CloseApplication();
                            return;
                        }
                    } else {
                        xx_Debug.Fail("Invalid mainMenu returned", 10002);
                        CloseApplication();
                        return;
                    }
                } else {
                    xx_Debug.Fail("Invalid splashscreen", 10004);
                    CloseApplication();
                    return;
                }
        }
        #endregion
        #region protected methods
            protected virtual void DatabaseTooOldForApplication(xx_DbMaintenanceException ex) {
                xx_Tell.ShowDatabaseTooOldForApplication(ex.RequiredVersion, ex.CurrentVersion);
            }
            protected virtual void ShowDatabaseToNewForApplicationMessage(xx_DbMaintenanceException ex) {
                string msg = xx_Tell.CreateDatabaseToNewForApplicationMessage(ex.RequiredVersion, ex.CurrentVersion);
                // Without version check information, only a plain error box is shown.
                if (VersionCheckApplicationInfo == null) {
                    MessageBox.Show(msg, xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // We have version check info.
                // Check for newer version                    
                xx_MessageBoxButton checkButton = new xx_MessageBoxButton(xx_String.Suffix(xx_Translate.CheckForNewVersion, "..."), "CheckForNewVersion");
                xx_MessageBoxButton connectionButton = new xx_MessageBoxButton(xx_String.Suffix(xx_Translate.Connection, "..."), "Connection");
                xx_MessageBoxButton closeButton = new xx_MessageBoxButton(xx_Translate.Close, "Close");
                // Only the check and connection buttons get handlers; the close button has none
                // attached here.
                checkButton.ButtonClickedHandler = new EventHandler(OnCheckForNewVersion);
                connectionButton.ButtonClickedHandler = new EventHandler(OnChangeConnection);
                xx_MessageBox.Show(msg, xx_GlobalInfo.ActiveInstance.ApplicationName, new xx_MessageBoxButton[] { closeButton, checkButton, connectionButton }, xx_MessageBoxIcon.Error);
            }
            private void OnCheckForNewVersion(object sender, EventArgs e) {
                xx_VersionCheck versionCheck = new xx_VersionCheck(VersionCheckApplicationInfo);
                versionCheck.ShowVersionInfo(true);
            }
            /// <summary>
            /// The edited string returned by EditConnectionString is not used here; it only takes
            /// effect through the configuration write inside that method.
            /// </summary>
            private void OnChangeConnection(object sender, EventArgs e) {
                SqlConnection conn = GetSqlConnection();
                if (conn != null) {
                    xx_DbConnection.EditConnectionString(conn.ConnectionString);
                }
            }
            protected virtual void CloseSplash() {
            }
            /// <summary>
            /// Environment.Exit(0) ends the process with exit code 0 on failure paths too, so the
            /// return statements after the constructor's calls are reached only if an override does
            /// not exit.
            /// </summary>
            protected virtual void CloseApplication() {
                CloseSplash();
                Trace.Listeners.Remove(m_debugTraceListener);                
                Application.Exit();
                Environment.Exit(0);
            }            
            /// <summary>
            /// Closing the main form ends the whole process, not only the message loop.
            /// </summary>
            protected override void OnMainFormClosed(object sender, EventArgs e) {
                base.OnMainFormClosed(sender, e);
                CloseApplication();
            }
        #endregion
        #region public methods
            public virtual Form GetSplashScreen() {
                return new xx_Splash();
            }
        #endregion
        #region public properties
        public static xx_DbApplicationContext ActiveInstance {
            get { return m_activeInstance; }
        }
        public virtual xx_ApplicationInfo VersionCheckApplicationInfo { get { return null; } }
        #endregion
        #region protected methods
        /// <summary>
        /// Minimum time in milliseconds the splash screen stays visible; used in the constructor's
        /// wait calculation.
        /// </summary>
        protected virtual int GetMinimumSplashScreenDisplayTime() { return 1000; }
        #endregion
        #region public delegates
            public delegate void SplashCloseDelegate(object splashScreen);
        #endregion
    }
}
