using System;
using System.Linq;

namespace ObroBex.ProjectEngine
{
    public class CalPeriod
    {
        #region Constructor/Destructor

        /// <summary>
        /// The fields keep the full value that was set, including the time of day. Only the getters
        /// below strip the time, so From and To always read as midnight of their day.
        /// </summary>
        private DateTime from;
        private DateTime to;

        /// <summary>
        /// Gets and sets the name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets and sets the from
        /// </summary>
        public DateTime From
        {
            get { return from.Date; }
            set { from = value; }
        }
        /// <summary>
        /// Gets and sets the to
        /// </summary>
        public DateTime To
        {
            get { return to.Date; }
            set { to = value; }
        }
        /// <summary>
        /// Gets and sets the Flag for working day
        /// </summary>
        public bool Working { get; set; }

        #endregion Constructor/Destructor
    }

}
