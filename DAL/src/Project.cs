/*
 * Serializable project settings: document preferences, connection, display name, the extended
 * property name that holds descriptions, and the file path. Every setter sets HasChanges, and
 * IsSaved becomes true once a non-empty file path is set.
 */
using System;

namespace DAL
{
    [Serializable()]
    public class Project
    {
        private DocumentPreferences documentPreferences;

        public DocumentPreferences DocumentPreferences
        {
            get { return documentPreferences; }
            set { documentPreferences = value; HasChanges = true; }
        }

        private Connection connection;

        public Connection Connection
        {
            get { return connection; }
            set { connection = value; HasChanges = true; }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; HasChanges = true; }
        }

        private string propertyName;

        public String PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; HasChanges = true; }
        }

        private String filePath;

        public String FilePath
        {
            get { return filePath; }
            set { filePath = value; HasChanges = true; }
        }

        public bool HasChanges { get; set; }

        public bool IsSaved
        {
            get { return !string.IsNullOrEmpty(FilePath); }
        }

        public Project()
        {
            // New projects read and write descriptions under the extended property "Description";
            // DocumentPreferences is left null.
            this.PropertyName = "Description";
            this.Connection = new Connection();
            this.FilePath = "";
            // The setters above already set it; this keeps a new project marked as having unsaved
            // changes.
            this.HasChanges = true;
        }
    }
}
