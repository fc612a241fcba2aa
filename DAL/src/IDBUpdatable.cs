/*
 * Contract for objects that report edits, track unsaved changes and save them.
 */
using System;

namespace DAL
{
    public interface IDBUpdatable
    {
        event EventHandler PropertyChanged;

        bool hasChanges { get; }

        bool save();
    }
}
