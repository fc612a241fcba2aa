/*
 * Holds one view's metadata and its editable Description, and tracks unsaved edits. Columns are
 * read on first access through SQLServerColumnAccess using the view's name, and each column's
 * PropertyChanged is forwarded, so a column edit marks the view as dirty too. save writes the
 * view's extended property, then each changed column, and sets hasChanges from the combined
 * result.
 */
using System;
using System.Collections.Generic;
using DAL.SQLServer;

namespace DAL
{
    public class View : IDBUpdatable
    {
        private Project _project;

        private List<Column> _columns { get; set; }
        public List<Column> Columns
        {
            get
            {
                if (_columns == null)
                {
                    // The view is passed as the parent of its columns. The list is fetched once
                    // and cached for the life of the object.
                    _columns = new SQLServerColumnAccess(_project).GetColumns(name, this);
                    for (int i = 0; i < _columns.Count; i++)
                    {
                        _columns[i].PropertyChanged += new EventHandler(ForwardPropertyChanged);
                    }
                }
                return _columns;
            }
        }

        private void ForwardPropertyChanged(object sender, EventArgs e)
        {
            // Passes the column's property name up as this view's own change. The args must be
            // PropertyChangedEventArgs.
            RaisePropertyChanged(((PropertyChangedEventArgs)e).PropertyName);
        }


        #region Events
        #region PropertyChanged
        public event EventHandler PropertyChanged;

        public void RaisePropertyChanged(string PropertyName)
        {
            // Setting the flag before raising means handlers already see the view as changed.
            _hasChanges = true;
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(PropertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion

        #region Saved
        public event EventHandler Saved;

        public void RaiseSaved()
        {
            // It is raised whether or not the save succeeded.
            if (Saved != null)
            {
                Saved(this, null);
            }
        }
        #endregion
        #endregion

        #region IDBUpdatable

        private bool _hasChanges;
        public bool hasChanges { get { return _hasChanges; } }

        #endregion

        #region Properties


        public string name { get; set; }
        public string schema { get; set; }

        public DateTime createDate { get; set; }

        public DateTime modifyDate { get; set; }

        public override string ToString() { return name; }

        #region extended properties

        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                // Raised with the lowercase name "description".
                RaisePropertyChanged("description");
            }
        }
        #endregion



        #endregion

        #region Constructor
        /// <summary>
        /// Unlike the other item classes, project comes first here. Fields are set directly, so a
        /// new view starts with no changes.
        /// </summary>
        public View(Project project, string Name, string schema, string Description, DateTime createDate, DateTime modifyDate)
        {
            this.name = Name;
            this._description = Description;
            this.schema = schema;
            this.createDate = createDate;
            this.modifyDate = modifyDate;
            _hasChanges = false;
            _project = project;
        }
        #endregion

        #region Methods
        public bool save()
        {
            var EPA = ExtendedPropertyAccessFactory.GetInstance(_project);
            // Writes the view's extended property even when only columns changed.
            bool success = EPA.save(this, _project.PropertyName);

            // Reading Columns may trigger the first database load. A failed column save does not
            // stop later columns from saving.
            foreach (var column in Columns)
            {
                if (column.hasChanges)
                {
                    if (!column.save())
                    {
                        success = false;
                    }
                }
            }

            // Stays true after any failure, so a later save retries every part.
            _hasChanges = !success;

            RaiseSaved();
            return success;
        }

        #endregion
    }
}
