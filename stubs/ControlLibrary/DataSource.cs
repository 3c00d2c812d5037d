// Stand-in for the Infragistics control library (not the real library): the in-memory data source
// the designers fill with sample columns and rows, written from this program's callers only. No
// control is bound to it, so it only keeps what it is given.
using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn : KeyedSubObjectBase
    {
        public UltraDataColumn(string key) : base(key)
        {
            DataType = typeof(string);
        }

        public Type DataType { get; set; }

        public DefaultableBoolean ReadOnly { get; set; }
    }

    public class UltraDataColumnsCollection : KeyedSubObjectsCollectionBase<UltraDataColumn>
    {
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns = new UltraDataColumnsCollection();

        public UltraDataColumnsCollection Columns { get { return columns; } }
    }

    /// <summary>A row given as alternating column key and value: { "Key1", value1, "Key2", value2, ... }.</summary>
    public class UltraDataRow : SubObjectBase
    {
        public UltraDataRow(object[] cellValues)
        {
            CellValues = cellValues ?? new object[0];
        }

        internal object[] CellValues { get; private set; }
    }

    public class UltraDataRowsCollection : KeyedSubObjectsCollectionBase<UltraDataRow>
    {
    }

    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band = new UltraDataBand();
        private readonly UltraDataRowsCollection rows = new UltraDataRowsCollection();

        public UltraDataSource(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public UltraDataBand Band { get { return band; } }

        public UltraDataRowsCollection Rows { get { return rows; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
