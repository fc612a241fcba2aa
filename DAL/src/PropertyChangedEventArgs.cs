/*
 * Event data naming the changed property, raised by the DAL objects' PropertyChanged events.
 */
using System;

namespace DAL
{
    public class PropertyChangedEventArgs : EventArgs
    {
        public string PropertyName { get; set; }

        public PropertyChangedEventArgs(string PropertyName)
        {
            this.PropertyName = PropertyName;
        }
    }
}
