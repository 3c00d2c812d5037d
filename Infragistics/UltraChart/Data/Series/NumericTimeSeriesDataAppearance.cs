using System;
using System.ComponentModel;


using System.Data;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// NumericTimeSeries Data Appearance
	/// </summary>
	public class NumericTimeSeriesDataAppearance : Infragistics.UltraChart.Data.Series.SeriesDataAppearance
	{
		#region Private Vars
		/// <summary>
		/// Both columns start as null; InitializeData loads no rows until ValueColumn is set.
		/// </summary>
		string _ValueColumn;
		string _TimeValueColumn;
		#endregion //Private Vars

		#region Constructor
		/// <summary>
		/// Color Data 
		/// </summary>
		public NumericTimeSeriesDataAppearance() : this(null)
		{
		}

		/// <summary>
		/// Color Data 
		/// </summary>
		public NumericTimeSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}
		#endregion //Constructor

		#region ValueColumn

		/// <summary>
		/// Specifies the column of a data source containing the numeric value (y-axis) component of the series. 
		/// </summary>
		/// <remarks><p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueColumn
		{
			// Returns the name as stored; it is used directly as a DataRow column index.
			get
			{
				return this._ValueColumn;
			}
			set
			{
				this._ValueColumn = value;
			}
		}

		#endregion //ValueColumn

		#region TimeValueColumn

		/// <summary>
		/// Specifies the column of a data source specifying the DateTime value of the item in the series.(x-axis)
		/// </summary>
		/// <remarks><p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TimeValueColumn
		{
			// Returns null until set; InitializeData reads this column for every row it loads.
			get
			{
				return this._TimeValueColumn;
			}
			set
			{
				this._TimeValueColumn = value;
			}
		}
		#endregion //TimeValueColumn

	}
}
