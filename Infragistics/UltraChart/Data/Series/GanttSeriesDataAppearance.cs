using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// GanttSeries Data Appearance
	/// </summary>
	public class GanttSeriesDataAppearance : Infragistics.UltraChart.Data.Series.SeriesDataAppearance
	{
		#region Private Vars

		/// <summary>
		/// Unlike the four-axis class, these column names start as null and have no DefaultValue or
		/// ShouldSerialize members, so serialization follows the designer's default rules.
		/// </summary>
		private string _StartTimeColumn = null;
		private string _EndTimeColumn = null;
		private string _TimeEntryIDColumn = null;
		private string _LinkToIDColumn = null;
		private string _PercentCompleteColumn = null;
		private string _OwnerColumn = null;

		#endregion //Private Vars

		#region Constructor
		/// <summary>
		/// Color Data 
		/// </summary>
		public GanttSeriesDataAppearance() : this(null)
		{
		}

		/// <summary>
		/// Color Data 
		/// </summary>
		public GanttSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}
		#endregion //Constructor

		#region StartTimeColumn

		/// <summary>
		/// Specifies the column of a data source specifying the time of the start of the rect having the Gantt format for a series
		/// </summary>
		/// <remarks><p class="body">The interpretation of this value is dependent on the SeriesType 
		/// and the NumericAxisType and DataSource type.</p> 
		/// <p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string StartTimeColumn
		{
			// Returns null until a start column is assigned.
			get
			{
				return this._StartTimeColumn;
			}
			// Stored without validation; a name missing from the source is only found when the
			// data is read.
			set
			{
				this._StartTimeColumn = value;
			}
		}

		
		#endregion StartTimeColumn

		#region EndTimeColumn

		/// <summary>
		/// Specifies the column of a data source specifying the time of the end of the rect having the Gantt format for a series
		/// </summary>
		/// <remarks><p class="body">The interpretation of this value is dependent on the SeriesType 
		/// and the NumericAxisType and DataSource type.</p> 
		/// <p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string EndTimeColumn
		{
			// Returns null until an end column is assigned.
			get
			{
				return this._EndTimeColumn;
			}
			set
			{
				this._EndTimeColumn = value;
			}
		}

		
		#endregion EndTimeColumn
		
		#region TimeEntryIDColumn

		/// <summary>
		/// Specifies the column of a data source specifying the time the isn a unique identifier of the series
		/// </summary>
		/// <remarks><p class="body">This column defines the unique identifier for the column that is used in conjunctions with the LinkToIDColumn to show 
		/// what series item is related to a given series.</p> 
		/// <p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TimeEntryIDColumn
		{
			// Returns null until an identifier column is assigned; LinkToIDColumn values refer to
			// the values in this column.
			get
			{
				return this._TimeEntryIDColumn;
			}
			set
			{
				this._TimeEntryIDColumn = value;
			}
		}

		#endregion TimeEntryIDColumn

		#region LinkToIDColumn

		/// <summary>
		/// Specifies the column of a data source specifying the item that this item is related to.
		/// </summary>
		/// <remarks><p class="body">This column specifies the item that this item is related to that is specified by the unique identifier in the TimeEntryIDColumn.</p> 
		/// <p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string LinkToIDColumn
		{
			// Returns null until a link column is assigned.
			get
			{
				return this._LinkToIDColumn;
			}
			set
			{
				this._LinkToIDColumn = value;
			}
		}

		#endregion LinkToIDColumn

		#region PercentCompleteColumn

		/// <summary>
		/// Specifies the column of a data source specifying how much of the gantt rect is filled in (values ranging from 0.0 - 1.0)
		/// </summary>
		/// <remarks><p class="body">The interpretation of this value is dependent on the SeriesType 
		/// and the NumericAxisType and DataSource type. 'PercentComplete' defines the amount of 'fill' or contrast within the rectangle.</p> 
		/// <p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string PercentCompleteColumn
		{
			// Returns null until a percent-complete column is assigned.
			get
			{
				return this._PercentCompleteColumn;
			}
			set
			{
				this._PercentCompleteColumn = value;
			}
		}
		#endregion PercentCompleteColumn

		#region OwnerColumn

		/// <summary>
		/// Specifies the column of a data source specifying the Label of the series in the RectSeries. 
		/// </summary>
		/// <remarks><p class="body">The interpretation of this value is dependent on the SeriesType 
		/// and the NumericAxisType and DataSource type.</p> 
		/// <p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesStringDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string OwnerColumn
		{
			// Returns null until an owner column is assigned.
			get
			{
				return this._OwnerColumn;
			}
			set
			{
				this._OwnerColumn = value;
			}
		}

		#endregion //OwnerColumn
	}
}
