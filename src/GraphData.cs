using System;

	public class GraphValue : IDisposable
	{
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
