/*
 * Represents one parameter of a database function: its catalog fields kept mostly as strings, plus
 * an editable description. Setting Description marks the parameter changed and raises
 * PropertyChanged with the parameter's Name; Function subscribes to that event to mark itself
 * changed too. save() passes the parameter, its function, its parent and the aggregate flag to the
 * access object from ExtendedPropertyAccessFactory, and keeps hasChanges set if the write fails.
 */
using System;

namespace DAL
{
    public class FunctionParameter : IDBUpdatable
    {
        private Function function;

        /// <summary>
        /// Forwarded unchanged to the access object's save call.
        /// </summary>
        private bool IsAggregateFunction;

        public string Name { get; set; }

        public int ORDINAL_POSITION { get; set; }

        public string PARAMETER_MODE { get; set; }

        public string IS_RESULT { get; set; }

        public string AS_LOCATOR { get; set; }

        public string PARAMETER_NAME { get; set; }

        public string DATA_TYPE { get; set; }

        public string CHARACTER_MAXIMUM_LENGTH { get; set; }

        public string NUMERIC_PRECISION { get; set; }

        public string NUMERIC_SCALE { get; set; }

        public string DATETIME_PRECISION { get; set; }

        public string INTERVAL_TYPE { get; set; }

        public string INTERVAL_PRECISION { get; set; }

        private bool _hasChanges;

        /// <summary>
        /// Public backing store for Description; assigning it directly skips the change flag and
        /// the event.
        /// </summary>
        public string _description { get; set; }

        public Project _project { get; set; }

        private IDBUpdatable parent { get; set; }

        public event EventHandler PropertyChanged;
        public void RaisePropertyChanged(string PropertyName)
        {
            // Set before notifying, so a handler such as Function's forwarder already sees the
            // pending change.
            _hasChanges = true;
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(PropertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public FunctionParameter(int ORDINAL_POSITION, string PARAMETER_MODE, string IS_RESULT, string AS_LOCATOR, string PARAMETER_NAME, string DATA_TYPE, string CHARACTER_MAXIMUM_LENGTH, string NUMERIC_PRECISION, string NUMERIC_SCALE, string DATETIME_PRECISION, string INTERVAL_TYPE, string INTERVAL_PRECISION, string Description, Project project, IDBUpdatable parent, Function function, bool isAggregateFunction)
        {
            this.ORDINAL_POSITION = ORDINAL_POSITION;
            this.PARAMETER_MODE = PARAMETER_MODE;
            this.IS_RESULT = IS_RESULT;
            this.AS_LOCATOR = AS_LOCATOR;
            // PARAMETER_NAME is copied into Name only; the PARAMETER_NAME property itself is not
            // assigned here.
            this.Name = PARAMETER_NAME;
            this.DATA_TYPE = DATA_TYPE;
            this.CHARACTER_MAXIMUM_LENGTH = CHARACTER_MAXIMUM_LENGTH;
            this.NUMERIC_PRECISION = NUMERIC_PRECISION;
            this.NUMERIC_SCALE = NUMERIC_SCALE;
            this.DATETIME_PRECISION = DATETIME_PRECISION;
            this.INTERVAL_TYPE = INTERVAL_TYPE;
            this.INTERVAL_PRECISION = INTERVAL_PRECISION;
            this._description = Description;
            this._hasChanges = false;
            this._project = project;
            this.parent = parent;
            this.function = function;
            this.IsAggregateFunction = isAggregateFunction;
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; RaisePropertyChanged(Name); }
        }

        public bool hasChanges
        {
            get { return _hasChanges; }
        }

        public bool save()
        {
            var aux = ExtendedPropertyAccessFactory.GetInstance(_project);
            // True from the access call means success and clears hasChanges; false leaves it set.
            _hasChanges = !aux.save(this, function, parent, _project.PropertyName, IsAggregateFunction);
            return !_hasChanges;
        }
    }
}
