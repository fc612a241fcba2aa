// Stands in for Telerik's RadCommandBar and its rows, strips and items: each strip is a ToolStrip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Items reach the tool strips and their drop-downs only in EndInit, so items added afterwards
    /// never appear, unlike Telerik, where they show as soon as they are added.
    /// </summary>
    public class RadCommandBarBaseItem : RadItem
    {
        protected RadCommandBarBaseItem(ToolStripItem item) : base(item) { }
    }
    public class CommandBarLabel : RadCommandBarBaseItem { public CommandBarLabel() : base(new ToolStripLabel()) { } }
    public class CommandBarButton : RadCommandBarBaseItem
    {
        public CommandBarButton() : base(new ToolStripButton()) { DrawText = false; }
        public bool ShowHorizontalLine { get; set; }
    }
    public class CommandBarSplitButton : RadCommandBarBaseItem
    {
        public CommandBarSplitButton() : base(new ToolStripSplitButton()) { DrawText = false; }
        public RadItem DefaultItem { get; set; }
    }
    public class CommandBarTextBox : RadCommandBarBaseItem
    {
        public CommandBarTextBox() : base(new TextBox()) { ((ToolStripTextBox)Item).KeyDown += (s, e) => { if (KeyDown != null) KeyDown(this, e); }; }
        public event KeyEventHandler KeyDown;
        // Mono's ToolStripTextBox asks for no width at all and takes the strip's whole height; it keeps its own size, centred.
        class TextBox : ToolStripTextBox
        {
            public override Size GetPreferredSize(Size constrainingSize) { return Size; }
            protected override void SetBounds(Rectangle bounds) { base.SetBounds(new Rectangle(bounds.X, bounds.Y + (bounds.Height - Height) / 2, bounds.Width, Height)); }
        }
    }

    public class CommandBarStripElement : RadItem
    {
        internal ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, AutoSize = false };
        public new bool Enabled { get { return Strip.Enabled; } set { Strip.Enabled = value; } }
        public RadElement OverflowButton { get; } = new RadElement();
        /// <summary>
        /// Each call returns a new, empty element rather than a child of the strip, as Telerik's
        /// does.
        /// </summary>
        public RadElement GetChildAt(int index) { return new RadElement(); }
    }

    public class CommandBarRowElement : RadElement
    {
        public List<CommandBarStripElement> Strips { get; } = new List<CommandBarStripElement>();
        public string Text { get; set; }
    }

    /// <summary>Shows the strips of its rows, filled in EndInit once the designer has listed their items.</summary>
    public class RadCommandBar : Panel, ISupportInitialize
    {
        public List<CommandBarRowElement> Rows { get; } = new List<CommandBarRowElement>();
        public void BeginInit() { }
        public void EndInit()
        {
            foreach (CommandBarRowElement row in Rows)
                foreach (CommandBarStripElement strip in row.Strips)
                {
                    foreach (RadItem i in strip.Items)
                    {
                        strip.Strip.Items.Add(i.Item);
                        foreach (RadItem m in i.Items) ((ToolStripDropDownItem)i.Item).DropDownItems.Add(m.Item);
                    }
                    Controls.Add(strip.Strip);
                }
        }
    }
}
