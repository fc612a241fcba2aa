/*
 * Holds one table's metadata and its editable Description and Notes, and tracks unsaved edits.
 * Columns are loaded on first access through SQLServerColumnAccess and cached. Each column's
 * PropertyChanged is forwarded through ForwardPropertyChanged, so a column edit marks the table as
 * changed and reaches the table's listeners. save writes the table's extended property, then saves
 * each column whose hasChanges is true, keeps the dirty flag if any step failed, and raises Saved
 * either way.
 */
using System;
using System.Collections.Generic;
using SQutiLObjects;
using DAL.SQLServer;

namespace DAL
{
    public class Table : IDBUpdatable
    {
        private Project _project;

        public string name { get; set; }
        public string schema { get; set; }

        public DateTime createDate { get; set; }

        public DateTime modifyDate { get; set; }

        public override string ToString() { return name; }

        private List<Column> _columns { get; set; }
        public List<Column> Columns
        {
            get
            {
                if (_columns == null)
                {
                    // Columns are looked up by the table's name, with the table passed as parent.
                    // The list is built only once, so later changes in the database are not picked
                    // up.
                    _columns = new SQLServerColumnAccess(_project).GetColumns(name, this);
                    for (int i = 0; i < _columns.Count; i++)
                    {
                        _columns[i].PropertyChanged += new EventHandler(ForwardPropertyChanged);
                    }
                }
                return _columns;
            }
        }

        #region Events
        #region PropertyChanged
        public event EventHandler PropertyChanged;

        public void RaisePropertyChanged(string PropertyName)
        {
            // The table counts as changed before listeners run, whether the change came from its
            // own setters or from a forwarded column change.
            _hasChanges = true;
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(PropertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        private void ForwardPropertyChanged(object sender, EventArgs e)
        {
            // The column's property name is passed on as it is. The args must be
            // PropertyChangedEventArgs or the cast throws.
            RaisePropertyChanged(((PropertyChangedEventArgs)e).PropertyName);
        }
        #endregion

        #region Saved

        public event EventHandler Saved;

        public void RaiseSaved()
        {
            if (Saved != null)
            {
                Saved(this, null);
            }
        }
        #endregion
        #endregion

        #region extended properties

        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                // Only Description and Notes raise changes. Setting name, schema or the dates does
                // not mark the table as changed.
                RaisePropertyChanged("Description");
            }
        }
        private string _notes;
        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                RaisePropertyChanged("Notes");
            }
        }
       

        public Table(string name, string schema, string description, string notes, DateTime createDate, DateTime modifyDate, Project project)
        {
            this.name = name;
            // Fields are set directly, so a freshly built table reports no changes.
            this._description = description;
            this._notes = notes;
            this.schema = schema;
            this.createDate = createDate;
            this.modifyDate = modifyDate;
            _hasChanges = false;
            _project = project;
        }

        #endregion

        #region IDBUpdatable

        private bool _hasChanges;
        public bool hasChanges { get { return _hasChanges; } }

        public bool save()
        {
            var EPA = ExtendedPropertyAccessFactory.GetInstance(_project);
            // Saves the table's own property first, then its columns. This happens even if only a
            // column changed.
            bool success = EPA.save(this, _project.PropertyName);

            // Touching Columns may load the columns from the database. A failing column sets
            // success to false but the loop goes on.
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

            // For example, if the table save succeeds and one of three changed columns fails,
            // success is false and the table stays dirty.
            _hasChanges = !success;
            RaiseSaved();
            return success;
        }
        #endregion
    }
}
