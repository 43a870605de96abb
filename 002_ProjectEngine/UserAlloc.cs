using System;
using System.Collections.Generic;

namespace ObroBex.ProjectEngine
{
    public class UserAlloc
    {
        #region Constructor/Destructor

        private int userId;
        private string userName;
        private decimal unittotal;
        private DateTime day;

        public List<int> EUIDS = new List<int>();
        /// <summary>
        /// Gets and sets the UserID
        /// </summary>
        public int userID
        {
            get { return userId; }
            set { userId = value; }
        }
        /// <summary>
        /// Gets and sets the Name
        /// </summary>
        public string Name
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// Gets and sets the UnitTotal
        /// </summary>
        public decimal unitTotal
        {
            get { return unittotal; }
            set { unittotal = value; }
        }
        /// <summary>
        /// Gets and sets the Day
        /// </summary>
        public DateTime Day
        {
            get { return day; }
            set { day = value; }
        }

        #endregion Constructor/Destructor
    }

}
