/*
 * Charts how much space each table of the project's database uses, as four bar series (Data,
 * Index, Unused, Reserved) with one category per table. LoadData rebuilds the series from the
 * analyse-access query, filtered by the spin editor's value, and ctlTableSpaceUsage_Load then
 * titles each legend item with its series name. The refresh button repeats both steps in that
 * order, because each reload creates new series whose legend items need titles again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DAL;
using SQLServer = DAL.Classes.SQLServer;
using SQutiLObjects;
using Telerik.Charting;

namespace SQutiLGUI.UserControls
{
    public partial class ctlTableSpaceUsage : UserControl, IDBUpdatable
    {

        #region Attributes
        /// <summary>
        /// Built once from the project's connection string and reused by every reload.
        /// </summary>
        IAnalyseAccess analyseAccess;
            
        #endregion

        #region Constructor

        public ctlTableSpaceUsage(Project project)
        {
            InitializeComponent();
            analyseAccess = new SQLServer.AnalyseAccess(project.Connection.connectionString());
            LoadData();
        }
        #endregion

        /// <summary>
        /// Clears the old series first, so a reload replaces the chart's bars instead of adding to
        /// them.
        /// </summary>
        private void LoadData()
        {
            cvSpaceUsed.Series.Clear();            

            BarSeries dataSeries = new BarSeries("Performance", "RepresentativeName");
            dataSeries.Name = "Data";
            dataSeries.CombineMode = ChartSeriesCombineMode.None;

            BarSeries indexSeries = new BarSeries("Performance", "RepresentativeName");
            indexSeries.Name = "Index";
            indexSeries.CombineMode = ChartSeriesCombineMode.None;
            
            BarSeries unusedSeries = new BarSeries("Performance", "RepresentativeName");
            unusedSeries.Name ="Unused";
            unusedSeries.CombineMode = ChartSeriesCombineMode.None;

            BarSeries reservedSeries = new BarSeries("Performance", "RepresentativeName");
            reservedSeries.Name = "Reserved";
            reservedSeries.CombineMode = ChartSeriesCombineMode.None;

            // Casting the decimal to int drops the fraction, so 10.7 becomes 10. Values above
            // Int32.MaxValue are taken as Int32.MaxValue.
            IList<DatabaseTableSpaceDetails> list = analyseAccess.GetTablesSpaceDetails((int) Math.Min(radSpinTableSize.Value, int.MaxValue));

            // Each table adds one point to each of the four series under its name, so a table with
            // DataMB 40 and IndexMB 5 gets a bar of 40 in Data and a bar of 5 in Index in the same
            // category.
            foreach (DatabaseTableSpaceDetails dtsd in list)
            {
                dataSeries.DataPoints.Add(new CategoricalDataPoint(dtsd.DataMB, dtsd.Name));
                indexSeries.DataPoints.Add(new CategoricalDataPoint(dtsd.IndexMB, dtsd.Name));
                unusedSeries.DataPoints.Add(new CategoricalDataPoint(dtsd.UnusedMB, dtsd.Name));
                reservedSeries.DataPoints.Add(new CategoricalDataPoint(dtsd.ReservedMB, dtsd.Name));
            }


            cvSpaceUsed.Series.Add(dataSeries);
            cvSpaceUsed.Series.Add(indexSeries);
            cvSpaceUsed.Series.Add(unusedSeries);
            cvSpaceUsed.Series.Add(reservedSeries);

            // Labels on both axes rotate when they do not fit; Axes[1] carries the MB title.
            this.cvSpaceUsed.Axes[0].LabelFitMode = AxisLabelFitMode.Rotate;
            this.cvSpaceUsed.Axes[1].LabelFitMode = AxisLabelFitMode.Rotate;
            this.cvSpaceUsed.Axes[1].Title = "Size (MB)";
            this.cvSpaceUsed.ShowLegend = true;


        }


        /// <summary>
        /// Each legend item's element is cast to BarSeries, which holds because LoadData adds only
        /// bar series.
        /// </summary>
        private void ctlTableSpaceUsage_Load(object sender, EventArgs e)
        {
            BarSeries bs;
            foreach (LegendItem libase in cvSpaceUsed.ChartElement.LegendElement.Provider.LegendInfos)
            {
                bs = (BarSeries)libase.Element;
                libase.Title = bs.Name;
            }
        }

        #region IDBUpdatable Members
        public event EventHandler PropertyChanged;
        /// <summary>
        /// Always false, and save always returns true, so this view never holds unsaved work.
        /// </summary>
        public bool hasChanges
        {
            get { return false; }
        }

        public bool save()
        {
            return true;
        }
        #endregion

        private void radButton1_Click(object sender, EventArgs e)
        {
            // Rebuilds the chart with the current minimum size, and titles the new legend items.
            LoadData();
            ctlTableSpaceUsage_Load(sender, e);
        }

    }
}
