using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// View tab: the view's description and its columns' descriptions are edited here and
    /// written back by save().
    /// </summary>
    public class ctlViewDocument : ctlColumnsDocument
    {
        private DAL.View view;

        public ctlViewDocument(DAL.View view, Project project)
        {
            this.view = view;
            Document(view);

            ShowColumns(view.schema + "." + view.name + "    Created: " + view.createDate + "    Modified: " + view.modifyDate, view.Description, view.Columns, description => view.Description = description);

            ctlReferences1.LoadViewReferences(view.name, project);
        }

        public override string ToString() { return view.name; }
    }
}
