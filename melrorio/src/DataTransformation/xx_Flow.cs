namespace melrorio.DataTransformation
{
    /// <summary>
    /// Flow of a module: reads the rows of its source and hands each one to the start task.
    /// </summary>
    public class xx_Flow
    {
        #region Attributes
        private string m_name;
        private xx_Module m_module;
        private xx_Source m_source;
        #endregion
        #region Constructors

        public xx_Flow(string name, xx_Module module)
        {
            this.m_name = name;
            this.m_module = module;
        }

        #endregion
        #region Accessors

        public string Name
        {
            get
            {
                return this.m_name;
            }
        }

        public xx_Module Module
        {
            get
            {
                return this.m_module;
            }
        }

        public xx_Source Source
        {
            get
            {
                return this.m_source;
            }
            set
            {
                this.m_source = value;
                if (value != null)
                {
                    value.Flow = this;
                }
            }
        }

        public xx_ErrorOutput ErrorOutput
        {
            get
            {
                return this.m_module.ErrorOutput;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Run every row of the source through the tasks.
        /// </summary>
        public void Execute()
        {
            xx_NameValueCollection data;
            while (!this.m_module.IsAborted && (data = this.m_source.ReadNext()) != null)
            {
                if (this.m_source.StartTask != null)
                {
                    this.m_source.StartTask.Execute(data);
                }
            }
        }

        #endregion
    }
}
