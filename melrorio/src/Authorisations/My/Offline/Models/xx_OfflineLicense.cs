/*
 * Holds one offline license entry and counts its remaining days down as calendar days pass in UTC.
 * Validate first ages the entry through UpdateLifespan, which subtracts the whole days since
 * DateChecked and moves DateChecked to today, then reports whether any days remain. Each call
 * therefore changes the object, and xx_OfflineLicenseFile saves the list after checking so the
 * deduction is kept.
 */
using System;

namespace melrorio.Authorisations.My.Offline.Models
{
    class xx_OfflineLicense
    {
        private int m_applicationNumber;
        private string m_sessionId;
        private int m_lifespan;
        private DateTime m_dateChecked;

        public int ApplicationNumber
        {
            get { return m_applicationNumber; }
            set { m_applicationNumber = value; }
        }
        public string SessionId
        {
            get { return m_sessionId; }
            set { m_sessionId = value; }
        }
        public int Lifespan
        {
            get { return m_lifespan; }
            set { m_lifespan = value; }
        }
        public DateTime DateChecked
        {
            get { return m_dateChecked; }
            set { m_dateChecked = value; }
        }

        /// <summary>
        /// Changes the entry as a side effect; a lifespan of zero or below means expired.
        /// </summary>
        internal bool Validate()
        {
            UpdateLifespan();
            return m_lifespan > 0;
        }

        private void UpdateLifespan()
        {
            DateTime today, checkedDate;

            today = DateTime.Now.ToUniversalTime().Date;
            checkedDate = this.m_dateChecked.Date;
            // A second call on the same UTC day leaves both fields untouched, so repeated checks
            // within one day deduct nothing.
            if (!checkedDate.Equals(today))
            {
                int lifespan = 0;
                // A check date in the future zeroes the lifespan instead of adding days. Example:
                // checked 5 Jan with lifespan 10, today 8 Jan, gives 10 - 3 = 7, and DateChecked
                // becomes 8 Jan.
                if (checkedDate > today)
                {
                    lifespan = 0;
                }
                else
                {
                    TimeSpan timespan = today - checkedDate;
                    lifespan = m_lifespan - Math.Abs(timespan.Days);
                }
                m_lifespan = lifespan;
                m_dateChecked = today;
            }
        }
    }
}
