using System;

namespace ObroBex.ProjectEngine
{
    /// <summary>
    /// Plain settings holder for one task column. Nothing is validated, so Width and Index accept
    /// any int, including negative values, and Name or CellType may be null.
    /// </summary>
    public class ColumnDiff
    {
        #region Constructor/Destructor

        /// <summary>
        /// Gets and sets the ColType
        /// </summary>
        public Project.TaskColumns ColType { get; set; }
        /// <summary>
        /// Gets and sets the Width
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// Gets and sets the Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets and sets the CellType
        /// </summary>
        public string CellType { get; set; }
        /// <summary>
        /// Gets and sets the AllowMove
        /// </summary>
        public bool AllowMove { get; set; }
        /// <summary>
        /// Gets and sets the Hide
        /// </summary>
        public bool Hide { get; set; }
        /// <summary>
        /// Gets and sets the ReadOnly
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Gets and sets the Index
        /// </summary>
        public int Index { get; set; }

        #endregion Constructor/Destructor
    }

}
