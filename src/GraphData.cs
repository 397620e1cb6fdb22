using System;

namespace CustomControls.SmartGraph
{
	/// <summary>
	/// One point of a SmartGraph: Value against Date (or its place in the array), shown with
	/// Label under it and InfoText when the pointer rests on it.
	/// </summary>
	public class GraphValue : IDisposable
	{
		/// <summary>
		/// Marks a point with no data, which the graph skips. A finite number, so that casts of
		/// Value to decimal, float or int still succeed.
		/// </summary>
		public const double InvalidValue = -999999999.0;

		public double Value { get { return value == null ? 0.0 : Convert.ToDouble(value); } set { this.value = value; type = typeof(double); } }
		public string Label { get { return label; } set { label = value; } }
		public DateTime Date { get { return date; } set { date = value; } }
		public string InfoText;

		public object value;
        public Type type;
		public string label;
		public DateTime date;
		public GraphValue(Type t)
		{
            type = t;
            // Any type other than Int32, decimal or double leaves value null. date stays
            // default(DateTime) until assigned.
            if (t == typeof(Int32)) value = 0;
            else if(t == typeof(decimal)) value = (decimal)0.0;
            else if (t == typeof(double)) value = 0.0;
            label = "";
		}

        /// <summary>
        /// Defaults to a decimal zero.
        /// </summary>
        public GraphValue() 
        {
            value = (decimal)0.0;
            type = typeof(decimal);
            label = "";
        }

        public GraphValue(double v) : this(typeof(double))
        {
            value = v;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
	}

    public class GraphData : IDisposable
    {
        /// <summary>
        /// Stays -1 until an item index is recorded.
        /// </summary>
        public int last_hovered_item;
        public GraphData()
        {
            last_hovered_item = -1;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
