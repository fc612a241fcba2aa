// Stands in for Telerik's RadDock (Telerik.WinControls.UI.Docking): the tool windows are tabs of a
// tab control on the left, the documents tabs of a tab control filling the rest.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    /// <summary>
    /// Docking is mapped onto two tab controls. Tool windows and documents are tab pages, closing
    /// goes through RadDock.CloseWindow and its DockWindowClosing event, and tab changes in the
    /// document container raise ActiveWindowChanged. These enums hold one value each, where
    /// Telerik's have several, so no window can be floated, auto-hidden or docked elsewhere.
    /// </summary>
    public enum DockType { Document }
    public enum DockPosition { Fill }
    public enum DockState { Hidden }
    public enum DocumentStripButtons { None }
    public enum ToolStripCaptionButtons { AutoHide }
    public enum SplitPanelSizeMode { Fill }

    public delegate void DockWindowEventHandler(object sender, DockWindowEventArgs e);
    public delegate void DockWindowCancelEventHandler(object sender, DockWindowCancelEventArgs e);

    public class DockWindowEventArgs : EventArgs
    {
        public DockWindowEventArgs(DockWindow window) { DockWindow = window; }
        public DockWindow DockWindow { get; }
    }

    public class DockWindowCancelEventArgs : CancelEventArgs
    {
        public DockWindowCancelEventArgs(DockWindow window) { NewWindow = window; }
        public DockWindow NewWindow { get; }
    }

    /// <summary>A window is a tab page; Select brings its tab to front, Close asks the dock first.</summary>
    public class DockWindow : TabPage
    {
        Image image;
        public string Caption { get; set; }
        public DocumentStripButtons DocumentButtons { get; set; }
        public DockState PreviousDockState { get; set; }
        public ToolStripCaptionButtons ToolCaptionButtons { get; set; }
        public Image Image { get { return image; } set { image = value; ShowImage(); } }
        internal void ShowImage()
        {
            TabControl tabs = Parent as TabControl;
            if (image == null || tabs == null) return;
            tabs.ImageList.Images.Add(image);
            ImageIndex = tabs.ImageList.Images.Count - 1;
        }
        public new void Select() { ((TabControl)Parent).SelectedTab = this; }
        public void Close() { ((RadDock)Parent.Parent).CloseWindow(this); }
    }

    public class ToolWindow : DockWindow { }

    public class HostWindow : DockWindow
    {
        public HostWindow(Control content, DockType dockType)
        {
            Content = content;
            Controls.Add(content);
        }
        public Control Content { get; }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class SplitPanelSizeInfo
    {
        public Size AbsoluteSize { get; set; }
        public Size SplitterCorrection { get; set; }
        public SplitPanelSizeMode SizeMode { get; set; }
    }

    public class DockTabStrip : TabControl, ISupportInitialize
    {
        public DockTabStrip() { ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit }; }
        public RadElement RootElement { get; } = new RadElement();
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ((DockWindow)e.Control).ShowImage();
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ToolTabStrip : DockTabStrip { public bool CanUpdateChildIndex { get; set; } }

    /// <summary>Document tabs: a middle click on a tab, or Close in its right-click menu, closes it.</summary>
    public class DocumentContainer : DockTabStrip
    {
        ContextMenuStrip menu = new ContextMenuStrip();

        public DocumentContainer()
        {
            menu.Items.Add("Close", null, (s, e) => ((DockWindow)SelectedTab).Close());
            MouseDown += (s, e) =>
            {
                for (int i = 0; i < TabCount; i++)
                    if (GetTabRect(i).Contains(e.Location))
                    {
                        SelectedIndex = i;
                        if (e.Button == MouseButtons.Middle) ((DockWindow)SelectedTab).Close();
                        else if (e.Button == MouseButtons.Right) menu.Show(this, e.Location);
                        return;
                    }
            };
        }
    }

    public class DocumentManager
    {
        RadDock dock;
        internal DocumentManager(RadDock dock) { this.dock = dock; }
        public DockWindow ActiveDocument { get { return dock.MainDocumentContainer.SelectedTab as DockWindow; } }
        public DockWindow[] DocumentArray { get { return dock.MainDocumentContainer.TabPages.Cast<DockWindow>().ToArray(); } }
    }

    /// <summary>Lays the tool tab strip out on the left, a splitter, and the document container filling the rest.</summary>
    public class RadDock : Control, ISupportInitialize
    {
        public RadDock() { DocumentManager = new DocumentManager(this); }
        /// <summary>
        /// Setting ActiveWindow only stores the value here, whereas in Telerik it activates that
        /// window.
        /// </summary>
        public DockWindow ActiveWindow { get; set; }
        public bool IsCleanUpTarget { get; set; }
        public DocumentContainer MainDocumentContainer { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public DocumentManager DocumentManager { get; }
        public event DockWindowCancelEventHandler DockWindowClosing;
        public event DockWindowEventHandler ActiveWindowChanged;

        public void AddDocument(DockWindow window, DockPosition position)
        {
            MainDocumentContainer.TabPages.Add(window);
            window.Select();
        }

        internal void CloseWindow(DockWindow window)
        {
            DockWindowCancelEventArgs e = new DockWindowCancelEventArgs(window);
            if (DockWindowClosing != null) DockWindowClosing(this, e);
            if (e.Cancel) return;
            // Mono shows no page when the selected first tab goes, so a neighbour is selected first.
            TabControl tabs = (TabControl)window.Parent;
            if (tabs.SelectedTab == window && tabs.TabCount > 1) tabs.SelectedIndex = tabs.SelectedIndex == 0 ? 1 : tabs.SelectedIndex - 1;
            tabs.Controls.Remove(window);
            window.Dispose();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DocumentContainer)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
                ((TabControl)e.Control).SelectedIndexChanged += (s, a) => { if (ActiveWindowChanged != null) ActiveWindowChanged(this, new DockWindowEventArgs(DocumentManager.ActiveDocument)); };
            }
            else if (e.Control is ToolTabStrip)
            {
                e.Control.Dock = DockStyle.Left;
                e.Control.SendToBack();
                Splitter splitter = new Splitter();
                Controls.Add(splitter);
                Controls.SetChildIndex(splitter, Controls.Count - 2);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
