using System;

namespace melrorio.DataTransformation
{
    /// <summary>
    /// Task of a flow.
    /// </summary>
    public abstract class xx_Task
    {
        #region Attributes
        private String m_name;              // Name of the task (user chosen)
        private xx_Tasks m_type;              // Type of task
        private xx_MappingCollection m_mappings;    // Mappings of the task
        private xx_Flow m_flow;	            // Flow of wich data to be processed are taken or written
        /// <summary>
        /// Tasks form a singly linked chain. The Execute methods shown call NextTask themselves, so
        /// a task that does not forward ends the chain for that row.
        /// </summary>
        private xx_Task m_nextTask;	        // Next task.
        #endregion
        #region Accessors

        /// <summary>
        /// Next task to be executed.
        /// </summary>
        public xx_Task NextTask
        {
            get
            {
                return this.m_nextTask;
            }
            set
            {
                this.m_nextTask = value;
            }
        }

        /// <summary>
        /// Mappings between data sets.
        /// </summary>
        public xx_MappingCollection Mappings
        {
            get
            {
                return this.m_mappings;
            }
        }

        /// <summary>
        /// Overall module.
        /// </summary>
        public xx_Module Module
        {
            get
            {
                // The flow is not checked for null. A task created with a null flow throws here,
                // and Execute reads Module before anything else.
                return this.m_flow.Module;
            }
        }

        /// <summary>
        /// Type of task.
        /// </summary>
        public xx_Tasks Type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }

        /// <summary>
        /// Name of the task.
        /// </summary>
        public String Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// Flow.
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
        #endregion
        #region Constructors

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="name"> Name of the task. </param>
        /// <param name="flow"> Flow. </param>
        public xx_Task(String name, xx_Flow flow)
            : this(name, flow, xx_Tasks.Copy)
        { }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="name"> Name of the task. </param>
        /// <param name="flow"> Flow. </param>
        /// <param name="type"> Type. </param>
        public xx_Task(String name, xx_Flow flow, xx_Tasks type)
        {
            // Created once per task. Mappings has no setter, so callers fill this collection in
            // place.
            this.m_mappings = new xx_MappingCollection();

            this.m_flow = flow;
            this.m_name = name;
            // The two-argument constructor reaches here with type Copy.
            this.m_type = type;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Execute the task.
        /// </summary>
        /// <param name="data"> Set of row data. </param>
        public abstract void Execute(xx_NameValueCollection data);

        #endregion
    }
}
