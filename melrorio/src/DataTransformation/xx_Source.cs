namespace melrorio.DataTransformation
{
    /// <summary>
    /// Source of a flow.
    /// </summary>
    public abstract class xx_Source
    {
        #region Attributes
        /// <summary>
        /// The constructor sets neither the flow nor the start task; both stay null until assigned.
        /// </summary>
        private xx_Flow m_flow;
        /// <summary>
        /// Head of the task chain; later tasks are reached through each task's NextTask.
        /// </summary>
        private xx_Task m_startTask;	// Start task
        #endregion
        #region Constructors

        /// <summary>
        /// Create a new instance.
        /// </summary>
        public xx_Source()
        { }

        #endregion
        #region Accessors

        /// <summary>
        /// Overall flow.
        /// </summary>
        public xx_Flow Flow
        {
            get
            {
                return this.m_flow;
            }
            set
            {
                this.m_flow = value;
            }
        }

        /// <summary>
        /// First task to be executed.
        /// </summary>
        public xx_Task StartTask
        {
            get
            {
                return this.m_startTask;
            }
            set
            {
                this.m_startTask = value;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Read next.
        /// </summary>
        /// <returns> Next data. </returns>
        public abstract xx_NameValueCollection ReadNext();

        #endregion
    }
}
