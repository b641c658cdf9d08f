// Stand-in for the MikePhil.Charting classes (MPAndroidChart) that the MikePhil.Charting.Util binding lacks, for running on desktop
// .NET: the bar chart keeps its data, description, axes and settings so a host can read them; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;

namespace MikePhil.Charting.Charts
{
    public abstract class Chart : ViewGroup
    {
        protected Chart(Context context) : base(context) { }
        protected Chart(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Description Description { get; set; } = new Description();
        public XAxis XAxis { get; } = new XAxis();
        internal string NoDataText { get; private set; }
        internal bool TouchEnabled { get; private set; } = true;

        public void SetNoDataText(string text) { NoDataText = text; }
        public void SetTouchEnabled(bool enabled) { TouchEnabled = enabled; }
    }

    public abstract class BarLineChartBase : Chart
    {
        protected BarLineChartBase(Context context) : base(context) { }
        protected BarLineChartBase(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public YAxis AxisLeft { get; } = new YAxis();
        public YAxis AxisRight { get; } = new YAxis();
    }

    public class BarChart : BarLineChartBase
    {
        public BarChart(Context context) : base(context) { }
        public BarChart(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Data is only stored here, and nothing is drawn; MPAndroidChart's setter also makes the
        /// chart recalculate its value ranges.
        /// </summary>
        public BarData Data { get; set; }
        internal bool FitBars { get; private set; }
        public void SetFitBars(bool enabled) { FitBars = enabled; }
    }
}

namespace MikePhil.Charting.Components
{
    public class Description : Java.Lang.Object
    {
        public bool Enabled { get; set; } = true;
    }

    public abstract class AxisBase : Java.Lang.Object
    {
        public bool Enabled { get; set; } = true;
        public float Granularity { get; set; } = 1f;
        public bool GranularityEnabled { get; set; }
        public IAxisValueFormatter ValueFormatter { get; set; }
        internal bool DrawGridLines { get; private set; } = true;
        public void SetDrawGridLines(bool enabled) { DrawGridLines = enabled; }
    }

    public class XAxis : AxisBase
    {
        public XAxisPosition Position { get; set; } = XAxisPosition.Top;

        /// <summary>
        /// Only Top and Bottom exist in this stub; MPAndroidChart also has BOTH_SIDED, TOP_INSIDE
        /// and BOTTOM_INSIDE.
        /// </summary>
        public enum XAxisPosition { Top, Bottom }
    }

    public class YAxis : AxisBase
    {
        internal float? AxisMinimum { get; private set; }
        public void SetAxisMinValue(float min) { AxisMinimum = min; }
    }
}

namespace MikePhil.Charting.Formatter
{
    /// <summary>Makes the label of an axis value.</summary>
    public interface IAxisValueFormatter : IJavaObject
    {
        int DecimalDigits { get; }
        string GetFormattedValue(float value, AxisBase axis);
    }
}

namespace MikePhil.Charting.Data
{
    public class Entry : Java.Lang.Object
    {
        public Entry(float x, float y) { X = x; Y = y; }
        public float X { get; }
        public float Y { get; }
    }

    public class BarEntry : Entry
    {
        public BarEntry(float x, float y) : base(x, y) { }
    }

    public abstract class DataSet : Java.Lang.Object
    {
        /// <summary>
        /// A null values list throws ArgumentNullException here, whereas MPAndroidChart's DataSet
        /// starts with an empty list.
        /// </summary>
        protected DataSet(IEnumerable<Entry> values, string label) { Values = values.ToList(); Label = label; }
        public IList<Entry> Values { get; }
        public string Label { get; }
    }

    public class BarDataSet : DataSet, Interfaces.Datasets.IBarDataSet
    {
        public BarDataSet(IList<BarEntry> yVals, string label) : base(yVals, label) { }
    }

    public class BarData : Java.Lang.Object
    {
        public BarData(IList<Interfaces.Datasets.IBarDataSet> dataSets) { DataSets = dataSets.ToList(); }
        public IList<Interfaces.Datasets.IBarDataSet> DataSets { get; }
    }
}

namespace MikePhil.Charting.Interfaces.Datasets
{
    /// <summary>The data set of a bar chart.</summary>
    public interface IBarDataSet : IJavaObject { }
}

namespace MikePhil.Charting.Highlight
{
    /// <summary>Only the namespace is imported by the code.</summary>
    public class Highlight : Java.Lang.Object { }
}
