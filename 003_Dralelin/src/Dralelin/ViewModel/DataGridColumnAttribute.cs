using System;
using System.Linq;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// This class provides some informaton about the column to be displayed on a data grid screen
    /// </summary>
    public class DataGridColumnAttribute : Attribute
    {
        /// <summary>
        /// The name of the column that will be displayed on the data grid
        /// </summary>
        public string ColumnNameResource { get; set; }

        /// <summary>
        /// Sometimes the display need to differ from the property name, this is the propery to set then
        /// </summary>
        public string ColumnHeader { get; set; }

        /// <summary>
        /// The index in the list of columns
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// Is this column hidden
        /// </summary>
        public bool ColumnHidden { get; set; }

        /// <summary>
        /// Is the column readonly (default : yes)
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Specifices wether this column represents the status (and thus should have a different appearence)
        /// </summary>
        public bool IsStatusColumn { get; set; }

        /// <summary>
        /// Is the column conditional (default : no)
        /// </summary>
        public bool IsConditional { get; set; }

        /// <summary>
        /// Can a certain row ue bold deneding on the value of a boolean column
        /// </summary>
        public string FontWeightBindingName { get; set; }

        #region -- Constructors --

        public DataGridColumnAttribute()
        {
            // Columns given no index get Int32.MaxValue, the largest int, so any index set
            // explicitly is smaller than the default.
            ColumnIndex = Int32.MaxValue;
            ColumnHidden = false;
            // Columns are read-only unless a usage sets IsReadOnly to false.
            IsReadOnly = true;
            IsStatusColumn = false;
            IsConditional = false;
            // An empty name means no font-weight binding. It starts as an empty string, not null.
            FontWeightBindingName = string.Empty;
        }

        #endregion
    }
}
