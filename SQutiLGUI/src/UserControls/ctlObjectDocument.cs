using System;
using System.Windows.Forms;
using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Base of the object tabs: the object's PropertyChanged is raised again as the tab's own, so
    /// frmMain enables Save to DB, and hasChanges and save() are the object's.
    /// </summary>
    public class ctlObjectDocument : UserControl, IDBUpdatable
    {
        private IDBUpdatable dbObject;

        protected void Document(IDBUpdatable dbObject)
        {
            this.dbObject = dbObject;
            dbObject.PropertyChanged += (sender, e) =>
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, e);
            };
        }

        #region IDBUpdatable Members
        public event EventHandler PropertyChanged;

        public bool hasChanges
        {
            get { return dbObject.hasChanges; }
        }

        public bool save()
        {
            return dbObject.save();
        }
        #endregion
    }
}
