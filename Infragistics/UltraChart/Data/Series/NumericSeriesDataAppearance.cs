using System;
using System.ComponentModel;
using System.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.Win.UltraWinChart;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// NumericSeries Data Appearance
	/// </summary>
	public class NumericSeriesDataAppearance : Infragistics.UltraChart.Data.Series.SeriesDataAppearance
	{
		#region Private Vars
		/// <summary>
		/// No initializer, so the column starts as null, matching DefaultValue(null);
		/// InitializeData loads no rows while it stays null.
		/// </summary>
		private string _ValueColumn;
		#endregion //Private Vars

		#region Constructor
		/// <summary>
		/// Color Data 
		/// </summary>
		public NumericSeriesDataAppearance() : this(null)
		{
		}

		/// <summary>
		/// Color Data 
		/// </summary>
		public NumericSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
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
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceModeAttribute( PersistenceMode.Attribute )]
		[DefaultValue(null)]
		public string ValueColumn
		{
			// Returns the name as stored; it is used directly as a DataRow column index.
			get
			{
				return this._ValueColumn;
			}
			// Accepts null, which turns off loading from a DataTable.
			set
			{
				this._ValueColumn = value;
			}
		}

		#endregion //ValueColumn
	}
}
