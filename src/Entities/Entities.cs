namespace FileSystem.Replication.Server.Entities
{
    /// <summary>
    /// Enable flags, one per form control. Any flag left unset means disabled, because a bool
    /// defaults to false.
    /// </summary>
    public class UIEntities
    {
        #region Constructor
        public UIEntities()
        {

        }
        #endregion

        #region Properties

        public bool EnableTxtCopyFrom { get; set; }
        public bool EnableTxtCopyTo { get; set; }
        public bool EnableBtnStart { get; set; }
        public bool EnableBtnStop { get; set; }
        public bool EnableBtnClose { get; set; }
        public bool EnableBtnCopyFrom { get; set; }
        public bool EnableBtnCopyTo { get; set; }
        #endregion

    }
    /// <summary>
    /// Describes one copy request. CopyFrom may name a file or a directory, and both paths must be
    /// non-empty before a copy starts.
    /// </summary>
    public class MyFileSystemEntities
    {
        #region Constructor
        public MyFileSystemEntities()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or Sets the Destination Directory
        /// </summary>
        public string CopyTo { get; set; }

        /// <summary>
        /// Gets or Sets the Source Directory
        /// </summary>
        public string CopyFrom { get; set; }

        /// <summary>
        /// Gets or Sets the status Messages.
        /// </summary>
        public string Messages { get; set; }

        #endregion
    }
}
