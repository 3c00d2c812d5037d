using System;
using System.ComponentModel;


using System.Data;
using Infragistics.UltraChart.Resources;


namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// FourDimensionalNumericSeries Data Appearance
	/// </summary>
	public class FourDimensionalNumericSeriesDataAppearance : Infragistics.UltraChart.Data.Series.SeriesDataAppearance
	{
		#region Private Vars

		/// <summary>
		/// The four column names start as the empty string, matching DefaultValue(""), so an unset
		/// column is neither serialized nor null.
		/// </summary>
		private string _ValueWColumn = String.Empty;
		private string _ValueXColumn = String.Empty;
		private string _ValueYColumn = String.Empty;
		private string _ValueZColumn = String.Empty;

		#endregion //Private Vars

		#region Constructor
		/// <summary>
		/// Data 
		/// </summary>
		public FourDimensionalNumericSeriesDataAppearance() : this(null)
		{
		}

		/// <summary>
		/// Data 
		/// </summary>
		public FourDimensionalNumericSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}
		#endregion //Constructor

		#region ValueXColumn

		/// <summary>
		/// Specifies the column of a data source specifying the X axis values (X-axis)
		/// </summary>
		/// <remarks><p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ValueXColumn
		{
			// Returns the stored name unchanged; no check is made that the column exists in the
			// data source.
			get
			{
				return this._ValueXColumn;
			}
			// Any string, including null, is accepted as is; ShouldSerializeValueXColumn treats
			// null and empty alike.
			set
			{
				this._ValueXColumn = value;
			}
		}

		/// <summary>
		/// Shows if should be serialize the property
		/// </summary>
		/// <returns>True of ValueXColumn is not empty</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueXColumn()
		{
			// Null and empty both count as unset here, so a null name is never written out even
			// though DefaultValue is "".
			return this.ValueXColumn != null && this.ValueXColumn.Length > 0;
		}

		/// <summary>
		/// Reset ValueXColumn to default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueXColumn()
		{
			// Resets to the empty string rather than null so the value equals DefaultValue("")
			// again.
			this.ValueXColumn = String.Empty;
		}
		#endregion //ValueXColumn

		#region ValueYColumn

		/// <summary>
		/// Specifies the column of a data source specifying the Y axis values (Y-axis)
		/// </summary>
		/// <remarks><p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ValueYColumn
		{
			get
			{
				return this._ValueYColumn;
			}
			set
			{
				this._ValueYColumn = value;
			}
		}

		/// <summary>
		/// Shows if should be serialize the property
		/// </summary>
		/// <returns>True of ValueYColumn is not empty</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueYColumn()
		{
			// Same rule as for X: null or empty means the Y column is left out of serialization.
			return this.ValueYColumn != null && this.ValueYColumn.Length > 0;
		}

		/// <summary>
		/// Reset ValueYColumn to default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueYColumn()
		{ 
			// Empty string, not null, so the reset value matches DefaultValue("").
			this.ValueYColumn = String.Empty;
		}
		#endregion //ValueYColumn

		#region ValueZColumn

		/// <summary>
		/// Specifies the column of a data source specifying the Z axis values (Z-axis)
		/// </summary>
		/// <remarks><p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ValueZColumn
		{
			get
			{
				return this._ValueZColumn;
			}
			set
			{
				this._ValueZColumn = value;
			}
		}

		/// <summary>
		/// Shows if should be serialize the property
		/// </summary>
		/// <returns>True of ValueZColumn is not empty</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueZColumn()
		{
			// Null or empty means the Z column is left out of serialization.
			return this.ValueZColumn != null && this.ValueZColumn.Length > 0;
		}

		/// <summary>
		/// Reset ValueZColumn to default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueZColumn()
		{
			// Empty string, not null, so the reset value matches DefaultValue("").
			this.ValueZColumn = String.Empty;
		}
		#endregion //ValueZColumn

		#region ValueWColumn

		/// <summary>
		/// Specifies the column of a data source specifying the 4th axis values (W-axis)
		/// </summary>
		/// <remarks><p class="body">If using a DataTable, the columns referenced represent column indices. If using another datasource type, 
		/// the column names should be referenced by the propertyname+Column for defining the data series.</p> 
		/// <p class="body">If ULtraChart encounters an empty/NULL value for the series value column, ULtraChart will 
		/// render the data point as empty</p></remarks>
		[System.ComponentModel.Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ValueWColumn
		{
			get
			{
				return this._ValueWColumn;
			}
			set
			{
				this._ValueWColumn = value;
			}
		}

		/// <summary>
		/// Shows if should be serialize the property
		/// </summary>
		/// <returns>True of ValueWColumn is not empty</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValueWColumn()
		{
			// Null or empty means the W column is left out of serialization.
			return this.ValueWColumn != null && this.ValueWColumn.Length > 0;
		}

		/// <summary>
		/// Reset ValueWColumn to default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetValueWColumn()
		{
			// Empty string, not null, so the reset value matches DefaultValue("").
			this.ValueWColumn = String.Empty;
		}
		#endregion //ValueWColumn
	}
}
