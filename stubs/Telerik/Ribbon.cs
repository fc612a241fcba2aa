// Stands in for Telerik's RadRibbonForm, RadRibbonBar (tabs, groups, buttons, start menu), RadStatusStrip
// and the element base types, built on a Form, tool strips and a tab control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// Each element forwards its properties to a WinForms tool strip item. The ribbon, start menu
    /// and status strip copy their item lists into tool strips and tab pages only in EndInit, so
    /// items added later are not shown, unlike Telerik.
    /// </summary>
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum RadAutoSizeMode { WrapAroundChildren }

    /// <summary>Layout settings with no effect here; Visibility shows or hides the tool strip item, if any.</summary>
    public class RadElement
    {
        internal ToolStripItem Item;
        ElementVisibility visibility;
        /// <summary>
        /// Hidden and Collapsed both take the item out of the layout here, whereas in Telerik
        /// Hidden keeps the element's space and only Collapsed frees it.
        /// </summary>
        public ElementVisibility Visibility { get { return visibility; } set { visibility = value; if (Item != null) Item.Available = value == ElementVisibility.Visible; } }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
    }

    /// <summary>An item shown as a tool strip item; containers (tabs, groups) keep theirs hidden and hold Items.</summary>
    public class RadItem : RadElement
    {
        public RadItem() : this(new ToolStripLabel()) { }
        protected RadItem(ToolStripItem item)
        {
            Item = item;
            EventHandler h = (s, e) => { if (Click != null) Click(this, e); };
            if (item is ToolStripSplitButton) ((ToolStripSplitButton)item).ButtonClick += h; else item.Click += h;
        }
        public event EventHandler Click;
        public List<RadItem> Items { get; } = new List<RadItem>();
        public string Text { get { return Item.Text; } set { Item.Text = value; } }
        public string Name { get { return Item.Name; } set { Item.Name = value; } }
        public bool Enabled { get { return Item.Enabled; } set { Item.Enabled = value; } }
        public Image Image { get { return Item.Image; } set { Item.Image = value; } }
        public string ToolTipText { get { return Item.ToolTipText; } set { Item.ToolTipText = value; } }
        public string AccessibleName { get { return Item.AccessibleName; } set { Item.AccessibleName = value; } }
        public string AccessibleDescription { get { return Item.AccessibleDescription; } set { Item.AccessibleDescription = value; } }
        public TextImageRelation TextImageRelation { get { return Item.TextImageRelation; } set { Item.TextImageRelation = value; } }
        public ContentAlignment ImageAlignment { get { return Item.ImageAlign; } set { Item.ImageAlign = value; } }
        public ContentAlignment TextAlignment { get { return Item.TextAlign; } set { Item.TextAlign = value; } }
        public bool AutoSize { get { return Item.AutoSize; } set { Item.AutoSize = value; } }
        public Padding Margin { get { return Item.Margin; } set { Item.Margin = value; } }
        public string DisplayName { get; set; }
        public bool DrawText { get { return Item.DisplayStyle != ToolStripItemDisplayStyle.Image; } set { Item.DisplayStyle = value ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image; } }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadRibbonForm : Form, ISupportInitialize
    {
        public RadElement RootElement { get; } = new RadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Setting IsSelected only stores the flag and does not bring its tab page to front, as
    /// Telerik's does.
    /// </summary>
    public class RibbonTab : RadItem { public bool IsSelected { get; set; } }
    public class RadRibbonBarGroup : RadItem { }
    public class RadRibbonBarButtonGroup : RadItem { }
    public class RadButtonElement : RadItem { public RadButtonElement() : base(new ToolStripButton()) { } }
    public class RadMenuItem : RadItem { public RadMenuItem() : base(new ToolStripMenuItem()) { } }
    public class RadMenuSeparatorItem : RadItem { public RadMenuSeparatorItem() : base(new ToolStripSeparator()) { } }
    public class RadMenuButtonItem : RadItem
    {
        public RadMenuButtonItem() : base(new ToolStripMenuItem()) { }
        public RadButtonElement ButtonElement { get; } = new RadButtonElement();
    }
    public class RadLabelElement : RadItem
    {
        public RadLabelElement() : base(new ToolStripStatusLabel()) { }
        public bool TextWrap { get; set; }
    }

    /// <summary>
    /// The ribbon: a strip with the start menu button and the quick access items, above a tab
    /// control with a page per command tab holding a group box per group, whose buttons show their
    /// image above the text. Built in EndInit, once the designer has filled the item lists.
    /// </summary>
    public class RadRibbonBar : Control, ISupportInitialize
    {
        ToolStrip quick = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        ToolStripDropDownButton start = new ToolStripDropDownButton { DisplayStyle = ToolStripItemDisplayStyle.Image, ShowDropDownArrow = true };
        TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public RadRibbonBar()
        {
            Dock = DockStyle.Top;
            quick.Items.Add(start);
            Controls.Add(tabs);
            Controls.Add(quick);
        }
        public RadElement RootElement { get; } = new RadElement();
        public List<RadItem> CommandTabs { get; } = new List<RadItem>();
        public List<RadItem> QuickAccessToolBarItems { get; } = new List<RadItem>();
        public List<RadItem> StartMenuItems { get; } = new List<RadItem>();
        public Image StartButtonImage { get { return start.Image; } set { start.Image = value; } }
        public void BeginInit() { }
        public void EndInit()
        {
            foreach (RadItem i in StartMenuItems) start.DropDownItems.Add(i.Item);
            foreach (RadItem i in QuickAccessToolBarItems) quick.Items.Add(i.Item);
            foreach (RadItem tab in CommandTabs)
            {
                TabPage page = new TabPage(tab.Text);
                FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
                page.Controls.Add(flow);
                tabs.TabPages.Add(page);
                foreach (RadItem group in tab.Items)
                {
                    ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, AutoSize = false, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, ImageScalingSize = new Size(32, 32) };
                    foreach (RadItem i in group.Items)
                        foreach (RadItem b in i is RadRibbonBarButtonGroup ? i.Items : new List<RadItem> { i })
                        {
                            b.TextImageRelation = TextImageRelation.ImageAboveText;
                            strip.Items.Add(b.Item);
                        }
                    GroupBox box = new GroupBox { Text = group.Text, Width = strip.PreferredSize.Width + 8, Height = Height - 70 };
                    box.Controls.Add(strip);
                    flow.Controls.Add(box);
                }
            }
        }
    }

    /// <summary>A status strip docked at the bottom; controls added to it sit above the strip.</summary>
    public class RadStatusStrip : Panel, ISupportInitialize
    {
        StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill };

        public RadStatusStrip()
        {
            Dock = DockStyle.Bottom;
            Controls.Add(strip);
        }
        public List<RadItem> Items { get; } = new List<RadItem>();
        public bool SizingGrip { get { return strip.SizingGrip; } set { strip.SizingGrip = value; } }
        public void SetSpring(RadItem item, bool spring) { ((ToolStripStatusLabel)item.Item).Spring = spring; }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) e.Control.BringToFront();
        }
        public void BeginInit() { }
        public void EndInit() { foreach (RadItem i in Items) strip.Items.Add(i.Item); }
    }
}
