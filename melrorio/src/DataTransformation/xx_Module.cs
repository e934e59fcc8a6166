/*
 * Runs the matching entries of a data-transformation module's version list, either on the calling
 * thread or on a dedicated worker thread, and lets a caller cancel the worker. Execute walks the
 * version collection, clears the destination DataSet, and runs each version whose Version equals
 * the requested one, logging failures through the error output instead of rethrowing. BeginExec
 * starts an STA thread whose entry point, ExecProc, casts its argument back to a Version and calls
 * Execute, so both paths pass through the same guard. The state shared between the caller and the
 * worker is two mutex-protected flags, IsExecuting and IsAborted.
 */
namespace melrorio.DataTransformation
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;


    public class xx_Module
    {
        #region Members

        private string m_name;
        private xx_ModuleDirections m_direction;
        private xx_ModuleVersionCollection m_versions;
        private xx_DataSourceCollection m_dataSources;
        private xx_VariableCollection m_variables;
        private xx_ErrorOutput m_errorOutput;
        /// <summary>
        /// Set to true by BeginExec and back to false at the end of Execute.
        /// </summary>
        private bool m_isAsync;
        private ProgressBar m_progressBar;
        /// <summary>
        /// Worker from the latest BeginExec call, kept so BeginExec can refuse while it is alive
        /// and CancelExec can join it.
        /// </summary>
        private Thread m_asyncExecuteThread;
        private bool m_isAborted;
        /// <summary>
        /// Every get and set of IsAborted takes this mutex, so the caller and the worker thread
        /// read a consistent value.
        /// </summary>
        private Mutex m_mutexIsAborted;
        private bool m_isExecuting;
        private Mutex m_mutexIsExecuting;

        #endregion Members
        /// <summary>
        /// These four are initialized here, so their getters return non-null objects even before
        /// any setter has run.
        /// </summary>
        private xx_NameValueCollection m_tableCollection = new xx_NameValueCollection();
        private DataSet m_dsSource = new DataSet();
        private DataSet m_dsDestination = new DataSet();
        private object m_objectSource = new object();

        #region Constructer/Destructer

        [Obsolete("Use xx_Module(string name, xx_ErrorOutput errorOutput) instead of this function")]
        public xx_Module(string name) : this(name, new xx_ErrorOutputDebug()) { }
        public xx_Module(string name, xx_ErrorOutput errorOutput) : this(name, errorOutput, xx_ModuleDirections.Import) { }
        public xx_Module(string name, xx_ErrorOutput errorOutput, xx_ModuleDirections direction)
        {
            m_mutexIsAborted = new Mutex();
            m_mutexIsExecuting = new Mutex();

            m_name = name;
            m_versions = new xx_ModuleVersionCollection();
            m_dataSources = new xx_DataSourceCollection();
            m_direction = direction;
            m_variables = new xx_VariableCollection();
            // The debug output is installed first and replaced only by a non-null argument, so
            // ErrorOutput is non-null after construction, even for new xx_Module("x", null).
            m_errorOutput = new xx_ErrorOutputDebug();
            if (errorOutput != null)
            {
                m_errorOutput = errorOutput;
            }
            // These go through the property setters so the mutexes are used from the start.
            IsAborted = false;
            IsExecuting = false;
        }

        #endregion Constructer/Destructer

        #region Properties
        public xx_ErrorOutput ErrorOutput
        {
            get
            {
                return m_errorOutput;
            }
            set
            {
                m_errorOutput = value;
            }
        }

        public System.Data.DataSet DsDestination
        {
            get
            {
                return m_dsDestination;
            }
            set
            {
                m_dsDestination = value;
            }
        }

        public System.Data.DataSet DsSource
        {
            get
            {
                return m_dsSource;
            }
            set
            {
                m_dsSource = value;
            }
        }

        public object ObjectSource
        {
            get
            {
                return m_objectSource;
            }
            set
            {
                m_objectSource = value;
            }
        }

        public xx_NameValueCollection TableCollection
        {
            get
            {
                return m_tableCollection;
            }
        }

        /// <summary>
        /// Is the module aborted during execution
        /// </summary>
        public bool IsAborted
        {
            get
            {
                m_mutexIsAborted.WaitOne();
                bool isAborted = m_isAborted;
                m_mutexIsAborted.ReleaseMutex();
                return (isAborted);
            }
            private set
            {
                m_mutexIsAborted.WaitOne();
                m_isAborted = value;
                m_mutexIsAborted.ReleaseMutex();
            }
        }

        /// <summary>
        /// Is the module executed asynchronously
        /// </summary>
        public bool IsAsync
        {
            get
            {
                return m_isAsync;
            }
        }

        /// <summary>
        /// Is the module currently executing
        /// </summary>
        /// <remarks>
        /// If the module is running and the method is called again it will throw
        /// an exception
        /// </remarks>
        public bool IsExecuting
        {
            get
            {
                m_mutexIsExecuting.WaitOne();
                bool isExecuting = m_isExecuting;
                m_mutexIsExecuting.ReleaseMutex();
                return (isExecuting);
            }
            protected set
            {
                bool isStillExecuting = false;
                m_mutexIsExecuting.WaitOne();
                // Setting true while already true is rejected. Together with the throw below, this
                // makes IsExecuting = true a test-and-set that admits one run at a time. Setting
                // false always succeeds.
                if ((m_isExecuting) && (value))
                {
                    isStillExecuting = true;
                }
                else
                {
                    m_isExecuting = value;
                }
                m_mutexIsExecuting.ReleaseMutex();

                // The exception is thrown only after ReleaseMutex, so the caller never ends up
                // holding the mutex.
                if (isStillExecuting)
                {
                    throw (new InvalidOperationException("Module is already executing."));
                }
            }
        }

        public ProgressBar ProgressBar
        {
            get
            {
                return (m_progressBar);
            }
            set
            {
                m_progressBar = value;
            }
        }

        public xx_VariableCollection Variables
        {
            get
            {
                return (m_variables);
            }
        }

        public xx_DataSourceCollection DataSources
        {
            get
            {
                return (m_dataSources);
            }
        }

        public xx_ModuleVersionCollection Versions
        {
            get
            {
                return (m_versions);
            }
        }

        public xx_ModuleDirections Direction
        {
            get
            {
                return (m_direction);
            }
            set
            {
                m_direction = value;
            }
        }

        public string Name
        {
            get
            {
                return (m_name);
            }
            set
            {
                m_name = value;
            }
        }

        #endregion Properties

        #region Execution

        /// <summary>
        /// Executes the module synchronously.
        /// </summary>
        /// <param name="version">
        /// Which version to execute
        /// </param>
        /// <remarks>
        /// If the module is running and the method is called again it will throw
        /// an exception
        /// </remarks>
        public virtual void Execute(Version version)
        {
            // This is the entry guard: a second concurrent Execute on the same instance throws
            // here before any data is touched.
            IsExecuting = true;
            foreach (xx_ModuleVersion moduleVersion in m_versions)
            {
                // Entries with a null Version are skipped. If two entries both carry 1.2, both run
                // in list order and the destination is cleared before each. If nothing matches,
                // nothing runs and DsDestination keeps its previous contents.
                if (moduleVersion.Version != null && moduleVersion.Version.Equals(version))
                {
                    DsDestination.Clear();
                    try
                    {
                        moduleVersion.Execute();
                    }
                    catch(Exception ex)
                    {
                        // The failure is reported, passed to the debug failure with code 6011, and
                        // the loop then continues with any remaining matching entries.
                        ErrorOutput.WriteError(new xx_Error(ex.Message));
                        xx_Debug.Fail("Could not execute module", 6011, ex);
                    }
                }
            }
            // Clears the guard so the next Execute or BeginExec can start. m_isAsync returns to
            // false here on both paths, including runs started by BeginExec.
            IsExecuting = false;
            m_isAsync = false;
        }

        private delegate void EnableButton(Control ctrl);

        /// <summary>
        /// Begins executing the module asynchronously.
        /// </summary>
        /// <param name="version">
        /// Which version to execute
        /// </param>
        public virtual void BeginExec(Version version)
        {
            // Testing thread liveness as well covers the window after Start, when the worker has
            // not yet reached Execute and IsExecuting is still false.
            if (IsExecuting || ((m_asyncExecuteThread != null) && m_asyncExecuteThread.IsAlive))
            {
                throw (new InvalidOperationException("Module is already executing."));
            }
            // Clears any abort left over from an earlier CancelExec before the new run begins.
            IsAborted = false;
            m_isAsync = true;
            m_asyncExecuteThread = new Thread(new ParameterizedThreadStart(ExecProc));
            // The worker uses the caller's UI culture, so culture-dependent resources and
            // formatting on that thread match the caller.
            m_asyncExecuteThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            m_asyncExecuteThread.SetApartmentState(ApartmentState.STA);
            if (m_asyncExecuteThread != null)
            {
                // The version is passed as an object, and ExecProc casts it back.
                m_asyncExecuteThread.Start(version);
            }
        }

        /// <summary>
        /// Cancels when executing module asynchronously.
        /// </summary>
        public virtual void CancelExec()
        {
            // Only a worker whose ThreadState is exactly Running is signalled; in any other state
            // the call does nothing. Join blocks the calling thread until the worker's Execute
            // returns.
            if ((m_asyncExecuteThread != null) && (m_asyncExecuteThread.ThreadState == System.Threading.ThreadState.Running))
            {
                IsAborted = true;
                m_asyncExecuteThread.Join();
            }
        }

        private void ExecProc(object version)
        {
            // Thread delegate
            // Start execution on module synchronously but in seperate thread
            Version executeVersion = version as Version;
            // A null or non-Version argument ends the thread without running anything and without
            // changing IsExecuting.
            if (executeVersion != null)
            {
                Execute(executeVersion);
            }
        }

        #endregion Execution
    }
}
