/*
 * Holds one stored procedure's metadata and its editable Description, and tracks unsaved edits.
 * Parameters are loaded on first access through SQLServerParameterAccess, and each one's
 * PropertyChanged is forwarded, so editing a parameter also marks the procedure as changed. save
 * writes the procedure's extended property through the factory accessor, then saves each changed
 * parameter, then sets or clears the dirty flag.
 */
using System;
using System.Collections.Generic;
using DAL.SQLServer;

namespace DAL
{
    public class StoredProcedure : IDBUpdatable
    {
        private Project _project;

        public string Definition { get; set; }

        private List<Parameter> _parameters { get; set; }
        public List<Parameter> Parameters
        {
            get
            {
                if (_parameters == null)
                {
                    // Loads only once per instance, passing the procedure as both owner and
                    // parent. Later reads reuse this cached list.
                    _parameters = new SQLServerParameterAccess(_project).GetParameters(this, this);
                    for (int i = 0; i < _parameters.Count; i++)
                    {
                        _parameters[i].PropertyChanged += new EventHandler(ForwardPropertyChanged);
                    }
                }
                return _parameters;
            }
        }
        private void ForwardPropertyChanged(object sender, EventArgs e)
        {
            // Expects the child to send PropertyChangedEventArgs, and passes its property name up
            // unchanged.
            RaisePropertyChanged(((PropertyChangedEventArgs)e).PropertyName);
        }

        #region Events
        #region PropertyChanged
        public event EventHandler PropertyChanged;

        public void RaisePropertyChanged(string PropertyName)
        {
            // The flag is set before listeners are notified, so they already see hasChanges as
            // true.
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
            if (Saved != null)
            {
                Saved(this, null);
            }
        }
        #endregion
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

        #region IDBUpdatable

        private bool _hasChanges;
        public bool hasChanges { get { return _hasChanges; } }

        #endregion

        #region Constructor
        public StoredProcedure(string Name, string schema, string Description, DateTime createDate, DateTime modifyDate, Project project)
        {
            this.name = Name;
            // Assigns the field rather than the property, so building the object from stored
            // values does not mark it changed.
            this._description = Description;
            this.schema = schema;
            this.createDate = createDate;
            this.modifyDate = modifyDate;
            _project = project;
            _hasChanges = false;
        }
        #endregion

        #region Methods

        public bool save()
        {
            var EPA = ExtendedPropertyAccessFactory.GetInstance(_project);
            // Runs even when only parameters changed, because nothing checks this object's own
            // edits first.
            bool success = EPA.save(this, _project.PropertyName);

            // If Parameters was never read, reading it here loads it from the database. One failed
            // parameter save does not stop the rest from being tried.
            foreach (var Parameter in Parameters)
            {
                if (Parameter.hasChanges)
                {
                    if (!Parameter.save())
                    {
                        success = false;
                    }
                }
            }

            // On success the flag clears. On any failure it stays true, so a later save tries
            // everything again.
            _hasChanges = !success;

            // Saved is raised on failure too.
            RaiseSaved();
            return success;
        }

        #endregion
    }
}
