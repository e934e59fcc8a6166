/*
 * Converts one field of the record to a chosen type. Execute first applies the first mapping with
 * the record as both source and target. It then converts the mapped destination value with the
 * TypeConverter of DestinationType. Missing mappings and failed conversions are reported to the
 * flow's error output, and the record always continues to the next task.
 */
using System;
using System.Text;
using System.ComponentModel;

namespace melrorio.DataTransformation
{
    public class xx_ConvertTask : xx_Task
    {
        #region Constructors
        /// <summary>
        /// Both types default to string, so by default no conversion takes place.
        /// </summary>
        public xx_ConvertTask(string name, xx_Flow flow) : this(name,flow,typeof(string),typeof(string))
        {
        }

        public xx_ConvertTask(string name, xx_Flow flow, Type sourceType, Type destinationType)
            : base(name, flow, xx_Tasks.Convert)
        {
            m_sourceType = sourceType;
            m_destinationType = destinationType;
        }
        #endregion Constructors
        #region Members
        private Type m_sourceType;
        private Type m_destinationType;

        #region SourceType
        public Type SourceType
        {
            get
            {
                return m_sourceType;
            }
            set
            {
                m_sourceType = value;
            }
        }
        #endregion
        #region DestinationType
        public Type DestinationType
        {
            get
            {
                return m_destinationType;
            }
            set
            {
                m_destinationType = value;
            }
        }
        #endregion
        #endregion Members
        #region Methods
        public override void Execute(xx_NameValueCollection data)
        {
            if (this.Mappings.Count > 0)
            {
                // Only the first mapping is used; any others are ignored.
                Mappings[0].Map(data, data);
                ConvertToDesiredType(data);
            }
            else
            {
                xx_Error e = new xx_Error("Er is geen mapping voor deze conversie beschikbaar");
                if (e != null && Flow != null && Flow.ErrorOutput != null)
                {
                    Flow.ErrorOutput.WriteError(e);
                }
            }

            // Runs whether or not mapping and conversion succeeded.
            if (NextTask != null)
                    {
                        NextTask.Execute(data);
                    }
        }

        private void ConvertToDesiredType(xx_NameValueCollection data)
        {
            if (this.Mappings.Count > 0)
            {
                object valueToConvert = data[this.Mappings[0].DestinationColumn];
                TypeConverter converter = new TypeConverter();
                if (converter != null && this.DestinationType != null && this.SourceType != null)
                {
                    // The placeholder converter is replaced by the one for DestinationType.
                    converter = TypeDescriptor.GetConverter(this.DestinationType);
                    // Conversion happens only when the two types differ and the converter accepts
                    // the declared SourceType; the runtime type of the value is not checked.
                    // Example: string to int turns "42" into 42, while "abc" throws.
                    if (this.DestinationType != m_sourceType && converter.CanConvertFrom(this.SourceType))
                    {
                        try
                        {
                            data[this.Mappings[0].DestinationColumn] = converter.ConvertFrom(valueToConvert);
                        }
                        catch (Exception ex)
                        {
                            // On failure the error is reported as 1623 and the mapped value stays
                            // unconverted.
                            xx_Error er = new xx_Error(ex.Message, 1623, ex);
                            Flow.ErrorOutput.WriteError(er);
                            return;
                        }
                    }
                }
            }
            else
            {
                xx_Error e = new xx_Error("Er is geen mapping voor deze conversie beschikbaar");
                if (e != null && Flow != null && Flow.ErrorOutput != null)
                {
                    Flow.ErrorOutput.WriteError(e);
                }
            }
        }
        #endregion Methods
    }
}
