using System.Collections.Specialized;

namespace TordaVex
{
    /// <summary>
    /// helper class which provides a category of application setting plus items
    /// </summary>
    public class ElmevelSettingFileItems
    {
        /// <summary>
        /// Holds the section name that the settings writer puts between square brackets; the reader
        /// fills it from a header line with every bracket character removed.
        /// </summary>
        private string _category;

        /// <summary>
        /// represents a category of application setting items
        /// </summary>
        /// <value>an string</value>
        public string category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// represents a list of application setting items as name,value type
        /// </summary>
        public NameValueCollection items = new NameValueCollection();

        /// <summary>
        /// parameterized constructor of the class which allows to specify a category when creating a new instance
        /// </summary>
        /// <param name="inCategoryName">input category of application setting items</param>
        public ElmevelSettingFileItems(string inCategoryName)
        {
            // The name is stored as given, so null or an empty string are accepted and produce an
            // empty "[]" header when the list is written.
            category = inCategoryName;
        }
    }
}
