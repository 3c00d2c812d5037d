// Stand-in for the Infragistics control library (not the real library): the chart base types that
// part 006's series and area collection build on, written from part 006's uses only. Nothing in the
// program draws a chart; these hold data and do no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources
{
    /// <summary>The chart a series, area or point collection belongs to.</summary>
    public interface IChartComponent
    {
    }

    /// <summary>A description looked up by resource key (the key is kept as the description).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string key) : base(key)
        {
        }
    }

    public enum PersistenceMode { Attribute, InnerProperty }

    /// <summary>How a property is written out in markup; informational only.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PersistenceModeAttribute : Attribute
    {
        public PersistenceModeAttribute(PersistenceMode mode)
        {
            Mode = mode;
        }

        public PersistenceMode Mode { get; private set; }
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    public interface IChartCollection
    {
    }

    public interface IProvideChartComponent
    {
    }

    /// <summary>Settings object of a chart; UpdateAll asks the chart to redraw (there is none).</summary>
    public abstract class ChartAppearance
    {
        protected internal IChartComponent component;

        public IChartComponent ChartComponent
        {
            get { return component; }
            set { component = value; }
        }

        public void UpdateAll(bool invalidate, bool refresh)
        {
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class ChartArea
    {
        protected internal IChartComponent component;

        public string Key { get; set; }

        public void SetComponent(IChartComponent chartComponent)
        {
            component = chartComponent;
        }

        public ChartArea Clone()
        {
            return new ChartArea { Key = Key, component = component };
        }
    }

    public class NumericDataPoint
    {
        public bool Empty { get; set; }
        public string Label { get; set; }
        public double Value { get; set; }
        public bool DataBound { get; set; }

        public NumericDataPoint Clone()
        {
            return (NumericDataPoint)MemberwiseClone();
        }
    }

    public class NumericTimeDataPoint
    {
        public bool Empty { get; set; }
        public string Label { get; set; }
        public double NumericValue { get; set; }
        public DateTime TimeValue { get; set; }
        public bool DataBound { get; set; }

        public NumericTimeDataPoint Clone()
        {
            return (NumericTimeDataPoint)MemberwiseClone();
        }
    }

    /// <summary>The points of a series, in the order added.</summary>
    public abstract class DataPointCollection<T> : IProvideDataPoints, IEnumerable
    {
        private readonly List<T> points = new List<T>();

        public int Add(T point)
        {
            points.Add(point);
            return points.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return points.GetEnumerator();
        }
    }

    public class NumericDataPointCollection : DataPointCollection<NumericDataPoint>
    {
        public NumericDataPointCollection(IChartComponent chartComponent)
        {
        }
    }

    public class NumericTimeDataPointCollection : DataPointCollection<NumericTimeDataPoint>
    {
        public NumericTimeDataPointCollection(IChartComponent chartComponent)
        {
        }
    }

    /// <summary>The paint settings of a series (none are kept).</summary>
    public class PaintElementCollection
    {
        public PaintElementCollection Clone()
        {
            return new PaintElementCollection();
        }
    }
}

namespace Infragistics.UltraChart.Data.Series
{
    public interface ISeries
    {
    }

    public interface IProvideDataPoints
    {
    }

    /// <summary>Where a series takes its data from.</summary>
    public abstract class SeriesDataAppearance
    {
        protected SeriesDataAppearance(IChartComponent chartComponent)
        {
        }

        public object DataSource { get; set; }

        public string LabelColumn { get; set; }
    }

    /// <summary>A data series; DataBind loads its points from its data appearance.</summary>
    public abstract class SeriesBase : ISeries
    {
        private readonly IChartComponent chartComponent;
        private PaintElementCollection paintElements = new PaintElementCollection();

        protected SeriesBase(IChartComponent chartComponent)
        {
            this.chartComponent = chartComponent;
            Visible = true;
        }

        public IChartComponent ChartComponent { get { return chartComponent; } }

        public string Key { get; set; }

        public string Label { get; set; }

        public bool Visible { get; set; }

        public PaintElementCollection PEs { get { return paintElements; } }

        public void SetPEs(PaintElementCollection pes)
        {
            paintElements = pes ?? new PaintElementCollection();
        }

        protected abstract SeriesDataAppearance GetDataAppearance();

        public virtual IProvideDataPoints ProvidePoints()
        {
            return null;
        }

        protected virtual ISeries OnClone()
        {
            return null;
        }

        protected virtual void InitializeData()
        {
        }

        public void DataBind()
        {
            InitializeData();
        }
    }
}

namespace Infragistics.UltraChart.Data
{
    public static class Util
    {
        /// <summary>A cell value as a DateTime; null and DBNull give DateTime.MinValue.</summary>
        public static DateTime DateTimeFromObject(object value)
        {
            if (value is DateTime) return (DateTime)value;
            if (value == null || value is DBNull) return DateTime.MinValue;
            DateTime result;
            return DateTime.TryParse(value.ToString(), out result) ? result : DateTime.MinValue;
        }
    }
}

namespace Infragistics.UltraChart.Shared
{
    internal static class NamespaceMarker { }
}

namespace Infragistics.UltraChart.Shared.Styles
{
    internal static class NamespaceMarker { }
}

namespace Infragistics.UltraChart.Core.Primitives
{
    internal static class NamespaceMarker { }
}

namespace Infragistics.UltraChart.Charts
{
    internal static class NamespaceMarker { }
}

namespace Infragistics.Win.UltraWinChart
{
    internal static class NamespaceMarker { }
}
