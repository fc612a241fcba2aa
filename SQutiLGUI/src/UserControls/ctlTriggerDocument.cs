using System;
using System.Windows.Forms;
using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Trigger tab: the trigger's description is edited here and written back by save(); its
    /// events, state and definition are shown read only.
    /// </summary>
    public partial class ctlTriggerDocument : ctlObjectDocument
    {
        private Trigger trigger;

        public ctlTriggerDocument(Trigger trigger, Project project)
        {
            InitializeComponent();
            this.trigger = trigger;
            Document(trigger);

            lblName.Text = trigger.schema + "." + trigger.name + " on " + trigger.table.name + "    Created: " + trigger.createDate + "    Modified: " + trigger.modifyDate;
            chkDisabled.Checked = trigger.IsDisabled;
            txtDescription.Text = trigger.Description;
            txtDefinition.Text = trigger.Definition;
            foreach (TriggerEvent triggerEvent in trigger.events)
                gvEvents.Rows.Add(triggerEvent.EventType, triggerEvent.IsFirst, triggerEvent.IsLast, triggerEvent.IsInsteadOf);

            // Hooked after loading, so filling the text doesn't count as a change.
            txtDescription.TextChanged += txtDescription_TextChanged;
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            trigger.Description = txtDescription.Text;
        }

        public override string ToString() { return trigger.name; }
    }
}
