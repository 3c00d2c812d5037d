using System;
using System.Drawing.Drawing2D;
using System.Resources;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using Infragistics.UltraChart.Charts;
using Infragistics.Win.UltraWinChart;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Class organizing the properties governing the NumericTimeSeries
	/// </summary>
	public class NumericTimeSeries : Infragistics.UltraChart.Data.Series.SeriesBase
	{
		#region Private Vars

		/// <summary>
		/// Created once in the constructor and exposed read-only, so rows are always added to this
		/// same collection.
		/// </summary>
		private NumericTimeDataPointCollection _Points;
		private NumericTimeSeriesDataAppearance _Data;

		#endregion

		#region Event Overrides

		#region GetDataAppearance
		/// <returns>SeriesDataAppearance</returns>
		protected override SeriesDataAppearance	GetDataAppearance()
		{
			return this.Data;
		}		

		#endregion //GetDataAppearance

		#endregion // Event Overrides
	
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public NumericTimeSeries() : this(null)
		{

		}

		/// <summary>
		/// Constructor
		/// </summary>
		public NumericTimeSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			this._Points = new NumericTimeDataPointCollection(chartComponent);
			this.Data = new Infragistics.UltraChart.Data.Series.NumericTimeSeriesDataAppearance(chartComponent);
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
		public NumericTimeDataPointCollection Points
		{
			get
			{
				return this._Points;
			}
		}

		#endregion Points

		#region ProvidePoints
		public override IProvideDataPoints ProvidePoints()
		{
			return Points;
		}
		#endregion // ProvidePoints

		#region Clone

		public NumericTimeSeries Clone()
		{
			NumericTimeSeries numericTimeSeries = new NumericTimeSeries(this.ChartComponent);
			// The data settings object is shared, not copied; changing a column on either series
			// changes both.
			numericTimeSeries.Data = this.Data;
			numericTimeSeries.Key = this.Key;
			numericTimeSeries.Label = this.Label;
			numericTimeSeries.Visible = this.Visible;

			// Paint elements and points are cloned so the copy can change on its own.
			numericTimeSeries.SetPEs(this.PEs.Clone());

			foreach (NumericTimeDataPoint item in this.Points)
			{
				numericTimeSeries.Points.Add(item.Clone());
			}

			return (numericTimeSeries);
		}

		protected override ISeries OnClone()
		{
			return this.Clone();
		}

		#endregion //Clone

		#region Data

		/// <summary>
		/// The data
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		public NumericTimeSeriesDataAppearance Data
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

		#region InitializeData

		/// <summary>
		/// Overriden initialization of the series data. Used in binding and serialization.
		/// </summary>
		protected override void InitializeData()
		{
			base.InitializeData();


			// Only a DataTable source with a value column is loaded; TimeValueColumn isn't checked
			// and is read for every row.
			if (null != this.Data && 
				null != this.Data.DataSource && 
				null != this.Data.ValueColumn &&
				this.Data.DataSource is DataTable)
			{
				DataTable dt = (DataTable)this.Data.DataSource;

				#region Refactored
				// Checked once before the loop, so a label column missing from the table gives
				// empty labels instead of an error.
				bool hasLabelColumn = this.Data.LabelColumn != null && dt.Columns.Contains(this.Data.LabelColumn);
				// Points are appended without clearing, so running this again adds the rows a
				// second time.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					// Deleted rows are skipped because their current values can't be read.
					if (dt.Rows[i].RowState == DataRowState.Deleted)
					{
						continue;
					}
					NumericTimeDataPoint ndtp = new NumericTimeDataPoint();
					object valueColumnData = dt.Rows[i][this.Data.ValueColumn];
					string labelColumnString;
					if (hasLabelColumn)
					{
						labelColumnString = dt.Rows[i][this.Data.LabelColumn].ToString();
					}
					else
					{
						labelColumnString = string.Empty;
					}
					// DBNull, null and SQL null types all mark the point empty.
					ndtp.Empty = (valueColumnData is System.DBNull
						|| null == valueColumnData
						|| (valueColumnData is System.Data.SqlTypes.INullable && ((System.Data.SqlTypes.INullable)valueColumnData).IsNull));

					ndtp.Label = labelColumnString;
					double item = 0;
					// A failed parse leaves item at 0; a null cell here would throw on ToString
					// first.
					double.TryParse(valueColumnData.ToString(), System.Globalization.NumberStyles.Any, null, out item);
					ndtp.NumericValue = item;
					
					// The time column must exist in the table or the row indexer throws.
					ndtp.TimeValue = Infragistics.UltraChart.Data.Util.DateTimeFromObject(dt.Rows[i][this.Data.TimeValueColumn]);
					ndtp.DataBound = true;
					this.Points.Add(ndtp);
				}
				#endregion //Refactored
			}
		}

		#endregion //InitializeData

		#region Data Binding
	
		/// <summary>
		/// Datasource for the numeric data series that has a label column.
		/// </summary>
		/// <param name="dataTable">The data source of the data series.</param>
		/// <param name="valueColumn">The column used to supply the values of the data series</param>
		/// <param name="timeValueColumn">The column used to supply the Date/Time values of the data series.</param>
		/// <param name="labelColumn">The column used to supply the label values of the data series.</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
		/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">DateTimeValueColumn</TH>
		/// </TH><TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">LabelColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataTable dataTable, string timeValueColumn, string valueColumn, string labelColumn)
		{
			this.Data.DataSource = dataTable;
			this.Data.TimeValueColumn = timeValueColumn;
			this.Data.ValueColumn = valueColumn;
			this.Data.LabelColumn = labelColumn;

			this.DataBind();
		}

		/// <summary>
		/// Datasource for the numeric data series.
		/// </summary>
		/// <param name="dataTable">The data source of the data series.</param>
		/// <param name="valueColumn">The column used to supply the values of the data series</param>
		/// <param name="timeValueColumn">The column used to supply the Date/Time values of the data series.</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
		/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">DateTimeValueColumn</TH>
		/// </TH><TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataTable dataTable, string timeValueColumn, string valueColumn)
		{
			this.Data.DataSource = dataTable;
			this.Data.TimeValueColumn = timeValueColumn;
			this.Data.ValueColumn = valueColumn;

			this.DataBind();
		}

		/// <summary>
		/// Data bind method for a data series that has a label column.
		/// </summary>
		/// <param name="dataSet">The data source of the data series.</param>
		/// <param name="tableIndex">The table index into the dataSet.</param>
		/// <param name="valueColumn">The column used to supply the values of the data series</param>
		/// <param name="timeValueColumn">The column used to supply the Date/Time values of the data series.</param>
		/// <param name="labelColumn">The column used to supply the label values of the data series.</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
		/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">DateTimeValueColumn</TH>
		/// </TH><TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">LabelColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataSet dataSet, int tableIndex, string timeValueColumn, string valueColumn, string labelColumn)
		{
			// Unlike NumericSeries, there is no null check on dataSet, and tableIndex must be in
			// range for dataSet.Tables.
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.TimeValueColumn = timeValueColumn;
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
		/// <param name="timeValueColumn">The column used to supply the Date/Time values of the data series.</param>
		/// <remarks>
		/// <P class="body">Method supplied to bind to a datasource laid out as:</P>
		/// <P class="body">
		/// <TABLE BORDER="1" CELLPADDING="2" CELLSPACING="2">
		/// <TR>
		/// <TH ALIGN="left">DateTimeValueColumn</TH>
		/// </TH><TH ALIGN="left">ValueColumn</TH>
		/// <TH ALIGN="left">val1</TH>
		/// <TH ALIGN="left">val2</TH>
		/// <TH ALIGN="left">val3</TH>
		/// <TH ALIGN="left">. . .</TH>
		/// </TR>
		/// </TABLE>
		/// </P>
		/// </remarks>
		public void DataBind(System.Data.DataSet dataSet, int tableIndex, string timeValueColumn, string valueColumn)
		{
			this.Data.DataSource = dataSet.Tables[tableIndex];
			this.Data.TimeValueColumn = timeValueColumn;
			this.Data.ValueColumn = valueColumn;

			this.DataBind();
		}

		#endregion //Data Binding
		
		#endregion //Methods 


	}
}
