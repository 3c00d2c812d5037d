using System;
using System.Drawing.Drawing2D;
using System.Resources;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Data.Series;
using System.Data;
using Infragistics.UltraChart.Charts;
using Infragistics.Win.UltraWinChart;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Class organizing the properties governing the NumericSeries
	/// </summary>
	public class NumericSeries : Infragistics.UltraChart.Data.Series.SeriesBase
	{

		#region Private Vars

		/// <summary>
		/// Created once in the constructor and exposed read-only, so rows are always added to this
		/// same collection.
		/// </summary>
		private NumericDataPointCollection _Points;
		private NumericSeriesDataAppearance _Data;
		#endregion

		#region Event Overrides
		
		#region GetDataAppearance
		/// <returns>SeriesDataAppearance</returns>
		protected override SeriesDataAppearance	GetDataAppearance()
		{
			// Gives the base class the numeric data settings so shared binding code reads
			// DataSource and column names from them.
			return this.Data;
		}		

		#endregion //GetDataAppearance

		#endregion // Event Overrides

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NumericSeries() : this(null)
		{

		}

		/// <summary>
		/// Constructor
		/// </summary>
		public NumericSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			// Points and Data are both built with the same chart component passed to the base.
			this._Points = new NumericDataPointCollection(chartComponent);
			this.Data = new Infragistics.UltraChart.Data.Series.NumericSeriesDataAppearance(chartComponent);
		}
		#endregion // Constructors

		#region Properties

		#region Points

		/// <summary>
		/// Specifies a collection of data points for charting.
		/// </summary>
		[LocalizedDescription("SR_20053_34")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		public NumericDataPointCollection Points
		{
			get
			{
				return this._Points;
			}
		}

		#endregion Points

		#region Data

		/// <summary>
		/// The data
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		public NumericSeriesDataAppearance Data
		{
			get
			{
				return this._Data;
			}
			set
			{
				this._Data = value;
			}
		}

		#endregion //Data

		#endregion Properties

		#region Methods

		#region ProvidePoints
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IProvideDataPoints ProvidePoints()
		{
			return Points;
		}
		#endregion // ProvidePoints

		#region Clone

		public NumericSeries Clone()
		{
			// The copy is tied to the same chart component as the original.
			NumericSeries numericSeries = new NumericSeries(this.ChartComponent);
			// The data settings object is shared, not copied; changing a column name on either
			// series changes both.
			numericSeries.Data = this.Data;
			numericSeries.Key = this.Key;
			numericSeries.Label = this.Label;
			numericSeries.Visible = this.Visible;

			// Paint elements are cloned so the copy's styling can change on its own.
			numericSeries.SetPEs(this.PEs.Clone());

			// Each point is cloned so editing a copied point leaves the original untouched.
			foreach (NumericDataPoint item in this.Points)
			{
				numericSeries.Points.Add(item.Clone());
			}

			return (numericSeries);
		}
		#endregion //Clone

		#region OnClone
		protected override ISeries OnClone()
		{
			return this.Clone();
		}
		#endregion //OnClone

		#region InitializeData
		/// <summary>
		/// Overriden initialization of the series data. Used in binding and serialization.
		/// </summary>
		protected override void InitializeData()
		{
			// Base initialization runs first, then the bound rows are appended to Points.
			base.InitializeData();

			// Only a DataTable source with a value column is loaded; other sources add no points
			// here.
			if (null != this.Data && 
				null != this.Data.DataSource && 
				null != this.Data.ValueColumn && 
				this.Data.DataSource is DataTable)
			{
				DataTable dt = (DataTable)this.Data.DataSource;
				// Points are appended without clearing, so calling this again adds the rows a
				// second time.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					NumericDataPoint ndp = new NumericDataPoint();
					// Deleted rows are skipped because their current values can't be read.
					if (dt.Rows[i].RowState != DataRowState.Deleted)
					{
						object valueColumnData = dt.Rows[i][this.Data.ValueColumn];
						string labelColumnString = String.Empty;
						// Unlike NumericTimeSeries, the label column isn't checked against the
						// table, so a missing name fails at the row indexer.
						if (this.Data.LabelColumn != null)
						{
							labelColumnString = dt.Rows[i][this.Data.LabelColumn].ToString();
						}
						// DBNull, null and SQL null types all mark the point empty.
						ndp.Empty = ((valueColumnData is System.DBNull)
							||(null == valueColumnData)
							||((valueColumnData is System.Data.SqlTypes.INullable) 
							   &&(((System.Data.SqlTypes.INullable)valueColumnData).IsNull)));

						ndp.Label = labelColumnString;
						double item = 0;
						// A failed parse leaves item at 0, so empty or non-numeric cells become 0
						// with Empty holding the real state; null here would throw on ToString
						// first.
						double.TryParse(valueColumnData.ToString(), System.Globalization.NumberStyles.Any, null, out item);
						ndp.Value =  item;
					
						// Marks the point as coming from binding rather than added by hand.
						ndp.DataBound = true;
						this.Points.Add(ndp);
					}
				}
			}
		}
		#endregion //InitializeData

		#region Data Binding

		/// <summary>
		/// Datasource for the numeric data series that has a label column.
		/// </summary>
		/// <param name="dataTable">The data source of the data series.</param>
		/// <param name="valueColumn">The column used to supply the values of the data series</param>
		/// <param name="labelColumn">The column used to supply the label values of the data series.</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
		/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">LabelColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataTable dataTable, string valueColumn, string labelColumn)
		{
			this.Data.DataSource = dataTable;
			this.Data.ValueColumn = valueColumn;
			this.Data.LabelColumn = labelColumn;

			this.DataBind();
		}

		/// <summary>
		/// Datasource for the numeric data series.
		/// </summary>
		/// <param name="dataTable">The data source of the data series.</param>
		/// <param name="valueColumn">The column used to supply the values of the data series</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
	/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataTable dataTable, string valueColumn)
		{
			this.Data.DataSource = dataTable;
			this.Data.ValueColumn = valueColumn;

			this.DataBind();
		}

		/// <summary>
		/// Data bind method for a data series that has a label column.
		/// </summary>
		/// <param name="dataSet">The data source of the data series.</param>
		/// <param name="tableIndex">The table index into the dataSet.</param>
		/// <param name="valueColumn">The column used to supply the values of the data series</param>
		/// <param name="labelColumn">The column used to supply the label values of the data series.</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
		/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">LabelColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataSet dataSet, int tableIndex, string valueColumn, string labelColumn)
		{
			// Only the DataSet overloads check for null; the DataTable overloads pass the table on
			// as is.
			if (dataSet == null) throw (new System.ArgumentNullException("dataSet"));
			// tableIndex must be in range for dataSet.Tables or the indexer throws.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.ValueColumn = valueColumn;
			this.Data.LabelColumn = labelColumn;

			this.DataBind();
		}

		/// <summary>
		/// Data bind method for a data series.
		/// </summary>
		/// <param name="dataSet">The data source of the data series.</param>
		/// <param name="tableIndex">The table index into the dataSet.</param>
		/// <param name="valueColumn">The column used to supply the values of the data series</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
		/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataSet dataSet, int tableIndex, string valueColumn)
		{
			if (dataSet == null) throw (new System.ArgumentNullException("dataSet"));
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.ValueColumn = valueColumn;

			this.DataBind();
		}


		#endregion //Data Binding
		
		#endregion //Methods 


	}
}
