using System;

namespace Caltanex.Text
{
    /// <summary>
    /// Encapsulates image attributes
    /// </summary>
    public class ImageProperities
    {
        #region Constructors

        /// <summary>
        /// Base constructor
        /// </summary>
        public ImageProperities()
        {

        }

        /// <summary>
        /// Constructor with initialization
        /// </summary>
        /// <param name="ID">Guid id</param>
        /// <param name="ContentID">System.String content id</param>
        /// <param name="FileName">System.String file name</param>
        /// <param name="Attachment">System.Byte[] attachment</param>
        public ImageProperities(Guid ID, string ContentID, string FileName, byte[] Attachment)
        {
            // Arguments are stored as given, with no null or length checks.
            this.ID = ID;
            this.ContentID = ContentID;
            this.FileName = FileName;
            this.Attachment = Attachment;
        }

        #endregion

        #region Properties

        /// <summary>
        /// System.Guid id
        /// </summary>
        public Guid ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// System.String content id
        /// </summary>
        public string ContentID
        {
            get { return this.contentID; }
            set { this.contentID = value; }
        }

        /// <summary>
        /// System.String FileName
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        /// <summary>
        /// System.Byte[]
        /// </summary>
        public byte[] Attachment
        {
            // The same array is returned and stored by reference, so changes made through either
            // side show in the other. Copy it first if the caller must not see later edits.
            get { return this.attachment; }
            set { this.attachment = value; }
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// System.Guid
        /// </summary>
        private Guid id;
        
        /// <summary>
        /// System.String
        /// </summary>
        private string contentID;
        
        /// <summary>
        /// System.String
        /// </summary>
        private string fileName;
        
        /// <summary>
        /// System.Byte[]
        /// </summary>
        private byte[] attachment;

        #endregion
    }
}
