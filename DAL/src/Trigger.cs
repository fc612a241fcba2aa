/*
 * Models a database trigger that belongs to a table: its metadata, its code, whether it is
 * disabled, and its list of firing events, plus editable Description and Notes. Editing
 * Description or Notes sets the dirty flag and raises PropertyChanged. save writes the trigger's
 * extended property, passing the owning table to the accessor, and raises Saved. TriggerEvent
 * records, for one event type, whether the trigger fires first, last or instead of the change.
 */
using System;
using System.Collections.Generic;
using DAL.SQLServer;
using SQutiLObjects;

namespace DAL
{
    /// <summary>
    /// Represents a Database Trigger associated to a Table
    /// </summary>
    public class Trigger : IDBUpdatable
    {
        private Project _project;

        public string name { get; set; }
        public string schema { get; set; }

        public DateTime createDate { get; set; }

        public DateTime modifyDate { get; set; }

        /// <summary>
        /// The table the Trigger belongs to
        /// </summary>
        public Table table { get; set; }

        /// <summary>
        /// The code of the Trigger
        /// </summary>
        public string Definition { get; set; }

        /// <summary>
        /// Definition, IsDisabled and events are plain properties, so changing them does not mark
        /// the trigger as changed and is not written by save.
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Starts as an empty list from the field initializer. The setter replaces the whole list
        /// and can set it to null.
        /// </summary>
        public List<TriggerEvent> events { get { return _events; } set { _events = value; } }

        public override string ToString() { return name; }

        #region Events
        #region PropertyChanged
        public event EventHandler PropertyChanged;

        public void RaisePropertyChanged(string PropertyName)
        {
            // Marks the trigger dirty before notifying, so a listener that checks hasChanges sees
            // true.
            _hasChanges = true;
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(PropertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Nothing subscribes this handler.
        /// </summary>
        private void ForwardPropertyChanged(object sender, EventArgs e)
        {
            // Casts the args to PropertyChangedEventArgs and raises the same property name on this
            // trigger.
            RaisePropertyChanged(((PropertyChangedEventArgs)e).PropertyName);
        }
        #endregion

        #region Saved

        public event EventHandler Saved;

        /// <summary>
        /// Raised by save with null event args, whether or not the save succeeded.
        /// </summary>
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
                // Raised with the lowercase name "description", while Notes uses "Notes".
                RaisePropertyChanged("description");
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

        /// <summary>
        /// Declared here, but usable from the constructor onward because field initializers run
        /// before the constructor body.
        /// </summary>
        private List<TriggerEvent> _events = new List<TriggerEvent>();

        /// <summary>
        /// Description and Notes go into the backing fields, so building from stored values leaves
        /// hasChanges false. The events list is not set here and stays empty until assigned.
        /// </summary>
        public Trigger(Table table, string name, string schema, string description, string notes, DateTime createDate, DateTime modifyDate, Project project)
        {
            this.table = table;
            this.name = name;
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

        /// <summary>
        /// Save changes to Trigger
        /// </summary>
        public bool save()
        {
            var EPA = ExtendedPropertyAccessFactory.GetInstance(_project);
            // Unlike the table and view classes, the trigger has no child items to save. Its
            // owning table is passed along with the property name, so table must be set before
            // saving.
            bool success = EPA.save(this, _project.PropertyName, table);

            // A successful save clears the flag. A failed one leaves it true, so the edit can be
            // retried.
            _hasChanges = !success;
            RaiseSaved();
            return success;
        }
        #endregion
    }

    /// <summary>
    /// Database Trigger Events
    /// </summary>
    public class TriggerEvent
    {
        /// <summary>
        /// Event Type
        /// </summary>
        public EventTypes EventType { get; set; }

        /// <summary>
        /// Event is executed first
        /// </summary>
        public bool IsFirst { get; set; }

        /// <summary>
        /// Event is executed last
        /// </summary>
        public bool IsLast { get; set; }

        /// <summary>
        /// Event is executed instead of change
        /// </summary>
        public bool IsInsteadOf { get; set; }

        /// <summary>
        /// Copies the four values as given. Nothing stops IsFirst and IsLast from both being true.
        /// </summary>
        public TriggerEvent(EventTypes eventType, bool isfirst, bool islast, bool isinsteadof)
        {
            this.EventType = eventType;
            this.IsFirst = isfirst;
            this.IsLast = islast;
            this.IsInsteadOf = isinsteadof;
        }
    }
}
