/*
 * Represents a database function with an editable description and a lazily loaded list of
 * parameters, tracking unsaved edits across both. Parameter edits are forwarded into the
 * function's own PropertyChanged, so the function reports a change whether its description or a
 * parameter's changed. save() writes the function's description through the access object from
 * ExtendedPropertyAccessFactory, then saves each changed parameter, and raises Saved when done.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public class Function : IDBUpdatable
    {
        private Project _project;
        public string TypeShort { get; set; }

        public bool IsAggregate { get; set; }

        public string Definition { get; set; }

        private List<FunctionParameter> _parameters { get; set; }

        public List<FunctionParameter> Parameters
        {
            get
            {
                // Parameters are queried on first access only; each loaded parameter is subscribed
                // here, once, so its edits mark this function changed.
                if (_parameters == null)
                {
                    _parameters = new SQLServer.FunctionParameterAccess(_project).GetParameters(this, this, TypeShort, IsAggregate);
                    for (int i = 0; i < _parameters.Count; i++)
                    {
                        _parameters[i].PropertyChanged += ForwardPropertyChanged;
                    }
                }
                return _parameters;
            }
        }

        public event EventHandler PropertyChanged;

        public void RaisePropertyChanged(String PropertyName)
        {
            _hasChanges = true;
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(PropertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        void ForwardPropertyChanged(object sender, EventArgs e)
        {
            // Parameters raise PropertyChangedEventArgs, so the cast holds for the handlers wired
            // in Parameters.
            RaisePropertyChanged(((PropertyChangedEventArgs)e).PropertyName);
        }

        public event EventHandler Saved;

        public void RaiseSaved()
        {
            if (Saved != null)
            {
                Saved(this, null);
            }
        }

        public Function(string Name, string schema, string Description, DateTime createDate, DateTime modifyDate, Project project, string functionTypeShort, bool isAggregate)
        {
            this.name = Name;
            // A null description is stored as an empty string.
            this._description = (Description == null) ? "" : Description;
            this.schema = schema;
            this.createDate = createDate;
            this.modifyDate = modifyDate;
            this._project = project;
            _hasChanges = false;
            this.TypeShort = functionTypeShort;
            IsAggregate = isAggregate;
        }

        public string name { get; set; }

        public string schema { get; set; }

        public DateTime createDate { get; set; }

        public DateTime modifyDate { get; set; }

        public override string ToString()
        {
            return name;
        }

        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; RaisePropertyChanged("description"); }
        }

        private bool _hasChanges;

        public bool hasChanges
        {
            get { return _hasChanges; }
        }

        public bool save()
        {
            var aux = ExtendedPropertyAccessFactory.GetInstance(_project);
            // The function's own description is written on every save, even when only parameters
            // changed or nothing did.
            bool resp = aux.save(this, _project.PropertyName, IsAggregate);
            // Reading Parameters here triggers the lazy load if it has not happened yet.
            foreach (var f in Parameters)
            {
                if (f.hasChanges)
                {
                    // One failed parameter makes the whole result false, but the loop still tries
                    // the remaining parameters.
                    if (!f.save())
                    { resp = false; }
                }
            }
            _hasChanges = !resp;
            // Saved fires whether or not the writes succeeded, with null event args.
            RaiseSaved();
            return resp;
        }
    }
}
