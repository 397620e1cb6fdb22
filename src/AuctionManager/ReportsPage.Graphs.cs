using System;
using System.Data;

namespace AuctionManager
{
	// Count, TotalCost and AverageCost choose what a sales graph measures; DayOfWeek, Weekly and
	// Monthly how its dates are grouped, with the grouping codes get_sold_parts_graph_data reads
	// (1 day of week, 2 weekly, 3 monthly). The other groupings are 4 hour of day and 5 daily.
	public enum SalesGraphType { Count = 0, TotalCost = 1, AverageCost = 2, DayOfWeek = 1, Weekly = 2, Monthly = 3 }
	public enum PurchasesGraphType { SalesCount, PurchaseCost, AveragePrice, StockCount }
	public enum SoldPartsGraphType { Count, TotalValue, AveragePrice, AverageProfit, TotalProfit }
	public enum SoldPartsTimelineType { Weekly = 2, Monthly = 3 }
	public enum AuctionsGraphType { DayOfWeek = 1, HourOfDay = 4, Timeline = 5 }

	public partial class ReportsPage
	{
		/// <summary>
		/// Sales by date: their number, their total value or their average value. The sales are those
		/// get_sales_rows selects.
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] get_sales_graph_data(int data_type, int graph_type, statusDelegate status_updater)
		{
			if (status_updater != null) this.Invoke(status_updater, new object[2] { "Processing sale selection...", 5 });

			DataRow[] rows = get_sales_rows(data_type, graph_type);
			CustomControls.SmartGraph.GraphValue[] graph_data = new_graph_data(graph_type);
			int[] sales_counts = new int[graph_data.Length];
			decimal total_dollars = 0;

			for (int i = 0; i < rows.Length; i++)
			{
				if (status_updater != null) this.Invoke(status_updater, new object[2] { "Getting data...", i * 80 / rows.Length + 5 });
				int graph_index = get_graph_index(graph_type, graph_data.Length, Utilities.Ddb.GetDateTimeValue(rows[i], "Date"));
				if (graph_index < 0) continue;

				decimal total = Utilities.Ddb.GetDecimalValue(rows[i], "Total");
				add_graph_value(graph_data[graph_index], (data_type == (int)SalesGraphType.Count) ? 1.0 : (double)total);
				sales_counts[graph_index]++;
				total_dollars += total;
			}

			for (int j = 0; j < graph_data.Length; j++)
			{
				string info_text;
				if (data_type == (int)SalesGraphType.Count)
					info_text = "There were " + sales_counts[j] + " sales ";
				else if (data_type == (int)SalesGraphType.TotalCost || sales_counts[j] == 0)
					info_text = "The sales were worth " + Utilities.Strings.Decimal2DollarString((sales_counts[j] == 0) ? 0 : (decimal)graph_data[j].Value) + " ";
				else
				{
					// Average value
					graph_data[j].Value = graph_data[j].Value / sales_counts[j];
					info_text = "The average sale was " + Utilities.Strings.Decimal2DollarString((decimal)graph_data[j].Value) + " ";
				}
				graph_data[j].InfoText = info_text + get_graph_period_text(graph_type, graph_data[j], j) + "." + Environment.NewLine + "Click to view these sales.";
			}

			Label_Reports3Total.Text = "A total of " + rows.Length + " sales (" + Utilities.Strings.Decimal2DollarString(total_dollars, 0) + ").";
			return graph_data;
		}

		/// <summary>
		/// Trade Me listings sold in the report's date range, counted by date; the filter keeps those
		/// sold the chosen way (its text after "Sold By ").
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] get_sold_listings_graph_data(int graph_type, statusDelegate status_updater)
		{
			DataRow[] rows = null;
			string expression = "(Date >= " + Utilities.Expression.DateTime(options.reports.filter_date_from.Date)
				+ ") AND (Date < " + Utilities.Expression.DateTime(options.reports.filter_date_to.Date.AddDays(1)) + ")";
			if (ComboBox_Reports2Filter.SelectedIndex > 0)
				expression += " AND (SoldBy = '" + ComboBox_Reports2Filter.Text.Replace("Sold By ", "").Replace("'", "''") + "')";

			lock (data.databaseDataSet)
			{
				rows = data.databaseDataSet.TMSoldListings.Select(expression);
			}

			CustomControls.SmartGraph.GraphValue[] graph_data = count_graph_data(rows, "Date", graph_type, status_updater, "# listings were sold");
			Label_Reports2Total.Text = "A total of " + rows.Length + " sold listings";
			return graph_data;
		}

		/// <summary>
		/// Current Trade Me listings, counted by the day of the week or the hour they close.
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] get_current_listings_graph_data(int graph_type, statusDelegate status_updater)
		{
			DataRow[] rows = null;

			lock (data.databaseDataSet)
			{
				rows = data.databaseDataSet.TMCurrentListings.Select("");
			}

			CustomControls.SmartGraph.GraphValue[] graph_data = count_graph_data(rows, "Date", graph_type, status_updater, "# current listings close");
			Label_Reports4Total.Text = "A total of " + rows.Length + " current listings";
			return graph_data;
		}

		/// <summary>
		/// The enabled scheduled times of the listing templates, counted by day of the week or hour,
		/// or, on the timeline, each time one lists within the report's date range: a time repeats
		/// every Frequency minutes, and a negative Frequency lists once.
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] get_auctions_graph_data(int graph_type, statusDelegate status_updater)
		{
			DataRow[] rows = null;
			int total = 0;

			lock (data.databaseDataSet)
			{
				rows = data.databaseDataSet.AuctionScheduledTimes.Select("Enabled = true");
			}

			CustomControls.SmartGraph.GraphValue[] graph_data = new_graph_data(graph_type);
			DateTime from = options.reports.filter_date_from.Date, end = options.reports.filter_date_to.Date.AddDays(1);
			for (int i = 0; i < rows.Length; i++)
			{
				if (status_updater != null) this.Invoke(status_updater, new object[2] { "Getting data...", i * 80 / rows.Length + 5 });
				DateTime time = Utilities.Ddb.GetDateTimeValue(rows[i], "Time");
				int frequency = Utilities.Ddb.GetIntValue(rows[i], "Frequency");

				if (graph_type == (int)AuctionsGraphType.Timeline && frequency > 0 && time < from)
					time = time.AddMinutes(Math.Ceiling((from - time).TotalMinutes / frequency) * frequency);
				do
				{
					int graph_index = get_graph_index(graph_type, graph_data.Length, time);
					if (graph_index >= 0)
					{
						add_graph_value(graph_data[graph_index], 1.0);
						total++;
					}
					time = time.AddMinutes(frequency);
				} while (graph_type == (int)AuctionsGraphType.Timeline && frequency > 0 && time < end);
			}

			set_count_info_text(graph_data, graph_type, "# auctions are scheduled");
			Label_Reports1Total.Text = "A total of " + total + " scheduled auctions";
			return graph_data;
		}

		/// <summary>
		/// One count per row, grouped by the row's date_column.
		/// </summary>
		private CustomControls.SmartGraph.GraphValue[] count_graph_data(DataRow[] rows, string date_column, int graph_type, statusDelegate status_updater, string info_text)
		{
			CustomControls.SmartGraph.GraphValue[] graph_data = new_graph_data(graph_type);

			for (int i = 0; i < rows.Length; i++)
			{
				if (status_updater != null) this.Invoke(status_updater, new object[2] { "Getting data...", i * 80 / rows.Length + 5 });
				int graph_index = get_graph_index(graph_type, graph_data.Length, Utilities.Ddb.GetDateTimeValue(rows[i], date_column));
				if (graph_index >= 0) add_graph_value(graph_data[graph_index], 1.0);
			}
			set_count_info_text(graph_data, graph_type, info_text);
			return graph_data;
		}

		/// <summary>
		/// Empty points for a grouping: the 7 days of the week from Monday, 24 hours, or one point per
		/// week, month or day of the report's date range. Each starts invalid, so that a point nothing
		/// falls in is not drawn.
		/// </summary>
		private CustomControls.SmartGraph.GraphValue[] new_graph_data(int graph_type)
		{
			DateTime first = get_graph_start(graph_type), to = options.reports.filter_date_to.Date;
			int graph_length = (graph_type == 1) ? 7 : (graph_type == 4) ? 24
				: (graph_type == 2) ? Utilities.Time.DiffWeeks(first, to) + 1
				: (graph_type == 3) ? Utilities.Time.DiffMonths(first, to) + 1 : (to - first).Days + 1;
			CustomControls.SmartGraph.GraphValue[] graph_data = new CustomControls.SmartGraph.GraphValue[Math.Max(graph_length, 0)];

			for (int i = 0; i < graph_data.Length; i++)
			{
				graph_data[i] = new CustomControls.SmartGraph.GraphValue();
				graph_data[i].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;
				graph_data[i].Date = (graph_type == 3) ? first.AddMonths(i) : (graph_type == 4) ? first : first.AddDays((graph_type == 2) ? 7 * i : i);
				if (graph_type == 1) graph_data[i].Label = graph_data[i].Date.ToString("ddd");
				else if (graph_type == 4) graph_data[i].Label = i + ":00";
				else if (graph_type == 3) graph_data[i].Label = Utilities.Time.MonthString(graph_data[i].Date) + " " + String.Format("{0:yy}", graph_data[i].Date);
				else graph_data[i].Label = graph_data[i].Date.Day + " " + Utilities.Time.MonthString(graph_data[i].Date);
			}
			return graph_data;
		}

		// The first point's date: the Monday of the week holding filter_date_from (for the days of the
		// week too), the first of its month, or the day itself.
		private DateTime get_graph_start(int graph_type)
		{
			DateTime from = options.reports.filter_date_from.Date;
			if (graph_type == 1 || graph_type == 2) return Utilities.Time.StartOfWeek(from);
			if (graph_type == 3) return Utilities.Time.StartOfMonth(from);
			return from;
		}

		// The point a date falls in, or -1 when it is outside the graph.
		private int get_graph_index(int graph_type, int graph_length, DateTime date)
		{
			int i = (graph_type == 1) ? Utilities.Time.DayOfWeek(date) : (graph_type == 4) ? date.Hour
				: (graph_type == 2) ? Utilities.Time.DiffWeeks(get_graph_start(graph_type), date)
				: (graph_type == 3) ? Utilities.Time.DiffMonths(get_graph_start(graph_type), date) : (date.Date - get_graph_start(graph_type)).Days;
			return (i >= 0 && i < graph_length) ? i : -1;
		}

		// A point still invalid counts as zero.
		private static void add_graph_value(CustomControls.SmartGraph.GraphValue graph_value, double amount)
		{
			if (graph_value.Value == CustomControls.SmartGraph.GraphValue.InvalidValue) graph_value.Value = 0.0;
			graph_value.Value += amount;
		}

		// Each point's info text is info_text with its count for the #, then its period.
		private void set_count_info_text(CustomControls.SmartGraph.GraphValue[] graph_data, int graph_type, string info_text)
		{
			for (int j = 0; j < graph_data.Length; j++)
			{
				double count = (graph_data[j].Value == CustomControls.SmartGraph.GraphValue.InvalidValue) ? 0 : graph_data[j].Value;
				graph_data[j].InfoText = info_text.Replace("#", "" + count) + " " + get_graph_period_text(graph_type, graph_data[j], j) + ".";
			}
		}

		// The time a point covers: "on Mondays", "between 9:00 and 10:00", "on <date>", or its week or
		// month, cut to the report's date range as the other graphs do.
		private string get_graph_period_text(int graph_type, CustomControls.SmartGraph.GraphValue graph_value, int index)
		{
			DateTime first = graph_value.Date;
			DateTime last = (graph_type == 2) ? first.AddDays(6) : first.AddMonths(1).AddDays(-1);

			if (graph_type == 1) return "on " + first.ToString("dddd") + "s";
			if (graph_type == 4) return "between " + index + ":00 and " + (index + 1) + ":00";
			if (graph_type == 5) return "on " + first.ToShortDateString();
			if (graph_type == 3 && DateTime.Compare(first, options.reports.filter_date_from) >= 0 && DateTime.Compare(last, options.reports.filter_date_to) <= 0)
				return "during " + Utilities.Time.MonthString(first, false) + " " + String.Format("{0:yyyy}", first);
			if (DateTime.Compare(first, options.reports.filter_date_from) < 0) first = options.reports.filter_date_from;
			if (DateTime.Compare(last, options.reports.filter_date_to) > 0) last = options.reports.filter_date_to;
			return "in the period " + first.ToShortDateString() + " to " + last.ToShortDateString();
		}
	}
}
