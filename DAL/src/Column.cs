/*
 * Holds one column's metadata as read from the database, plus an editable description whose edits
 * are tracked until saved. Setting Description marks the column changed and raises
 * PropertyChanged. save() hands the column, its parent and the project's extended property name to
 * the access object chosen by ExtendedPropertyAccessFactory, and clears the change flag only when
 * that call reports success.
 */
using System;

namespace DAL
{
    public class Column : IDBUpdatable
    {
        public string Name { get; set; }

        public int ID { get; set; }

        public bool IsNullable { get; set; }

        public string DataType { get; set; }

        public int MaxLength { get; set; }

        public int Precision { get; set; }

        public int Scale { get; set; }

        public bool IsIdentity { get; set; }

        private string _description;

        public string DefaultDefinition { get; set; }

        public bool IsPrimaryKey { get; set; }

        public event EventHandler PropertyChanged;
        public void RaisePropertyChanged(string PropertyName)
        {
            // The flag is set before listeners are notified, so a handler that reads hasChanges
            // during the event already sees true.
            _hasChanges = true;
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(PropertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        private Project _project;

        private IDBUpdatable parent;

        public string ForeignKeyName { get; set; }

        /// <summary>
        /// Precision and Scale arrive as bytes and widen to int; a new column starts with no
        /// pending changes.
        /// </summary>
        public Column(string Name, int ID, bool IsNullable, string DataType, int MaxLength, byte Precision, byte Scale, bool IsIdentity, string Description, string DefaultDefinition, bool IsPrimaryKey, string ForeignKeyName, Project project, IDBUpdatable parent)
        {
            this.Name = Name;
            this.ID = ID;
            this.IsNullable = IsNullable;
            this.DataType = DataType;
            this.MaxLength = MaxLength;
            this.Precision = Precision;
            this.Scale = Scale;
            this.IsIdentity = IsIdentity;
            this._description = Description;
            this.DefaultDefinition = DefaultDefinition;
            this.IsPrimaryKey = IsPrimaryKey;
            this._hasChanges = false;
            this._project = project;
            this.parent = parent;
            this.ForeignKeyName = ForeignKeyName;
        }

        public string Description
        {
            get { return _description; }
            // The event carries the column's Name, not the text "Description", so listeners learn
            // which column was edited.
            set { _description = value; RaisePropertyChanged(Name); }
        }

        private bool _hasChanges;

        public bool hasChanges
        {
            get { return _hasChanges; }
        }

        public bool save()
        {
            var aux = ExtendedPropertyAccessFactory.GetInstance(_project);
            // The access call returns true on success; inverting it leaves hasChanges true after a
            // failed write, so the edit stays pending and can be saved again.
            _hasChanges = !aux.save(this, parent, _project.PropertyName);
            return !_hasChanges;
        }
    }
}
