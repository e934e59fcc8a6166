/*
 * Measures code timings with a Stopwatch and writes them through xx_Debug.Message in microseconds.
 * Start resets the step counter and restarts the watch. Each Time call then logs the time since
 * the previous step, or since Start when TimeDifferences is off. TimeTotal stops the watch and
 * logs the overall time, and GetTime returns the elapsed time in a chosen unit and then stops and
 * resets the watch.
 */
using System.Diagnostics;
using System.Collections.Generic;

namespace melrorio
{
    public class xx_Timing
    {
        private Stopwatch watch = new Stopwatch();

        /// <summary>
        /// The number of Stopwatch ticks per microsecond. With a Frequency of 10,000,000, this is
        /// 10, so 25,000 ticks read as 2,500 µs.
        /// </summary>
        private static double g_ticks_per_us = Stopwatch.Frequency * 0.000001;

        const string UNIT = "µs";
        /// <summary>
        /// Factors that multiply a microsecond value: "ms" uses 0.001, while "s" and "sec" use
        /// 0.000001.
        /// </summary>
        private Dictionary<string, double> m_unitConversions = new Dictionary<string, double>();
        private int count = 0;
        private double m_prevTime = 0;

        private bool m_timeDifferences;

        #region === Constructor ===
        public xx_Timing()
        {
            this.TimeDifferences = true;

            this.count = 0;
            this.m_prevTime = 0;

            this.m_unitConversions.Add(UNIT, 1);
            this.m_unitConversions.Add("ms", 0.001);
            this.m_unitConversions.Add("s", 0.000001);
            this.m_unitConversions.Add("sec", 0.000001);
        }
        #endregion

        public bool TimeDifferences
        {
            get
            {
                return m_timeDifferences;
            }
            set
            {
                m_timeDifferences = value;
            }
        }

        public void Start()
        {
            this.count = 0;
            this.m_prevTime = 0;

            watch.Reset();
            watch.Start();
        }

        public void Time(string text)
        {
            this.count++;

            double currTime = EllapsedTime();

            if(text != null)
            {
                text = "[" + text + "] ";
            }
            else
            {
                text = "";
            }

            // When TimeDifferences is off, m_prevTime stays 0 after Start, so every step shows the
            // cumulative time.
            xx_Debug.Message("Step {0}{1}: {2:0} {3}", text, this.count , currTime - this.m_prevTime, UNIT);

            if(this.TimeDifferences)
            {
                // The time is read again after logging, so the cost of the logging call is left
                // out of the next step.
                this.m_prevTime = EllapsedTime();
            }
        }

        public void Time()
        {
            Time(null);
        }

        public void TimeTotal()
        {
            TimeTotal(null);
        }

        public void TimeTotal(string text)
        {
            watch.Stop();

            if (text != null)
            {
                text = " [" + text + "] ";
            }
            else
            {
                text = "";
            }

            double overallTime = EllapsedTime();
            xx_Debug.Message("Overall {0}: {1:0} {2}", text, overallTime, UNIT);
        }

        ///<summary>Returns the tickcounter as microseconds.</summary>
        private double EllapsedTime()
        {
            return watch.ElapsedTicks / g_ticks_per_us;
        }

        private double ConvertToUnit(double val, string unit)
        {
            if (this.m_unitConversions.ContainsKey(unit))
            {
                val = val * this.m_unitConversions[unit];
            }

            return val;
        }

        public string GetTime()
        {
            return GetTime(UNIT);
        }

        /// <summary>
        /// A unit missing from the table leaves the value in microseconds but labels it with the
        /// given unit. With 2,400 µs and "ms", the result is "2 ms". The watch is stopped and reset
        /// afterwards, so later reads return 0 until Start is called.
        /// </summary>
        public string GetTime(string unit)
        {
            double ellapsedTime = EllapsedTime();
            ellapsedTime = ConvertToUnit(ellapsedTime, unit);
            watch.Stop();
            watch.Reset();
            return string.Format("{0:0} {1}", ellapsedTime, unit);
        }
    }
}
