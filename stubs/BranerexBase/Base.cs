// Stand-in for the missing base library: the editor form that the module's forms derive from, over PostgreSQL.
namespace BranerexBase
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using BranerexIntl;
	using Npgsql;

	/// <summary>
	/// Editor of one record: a button bar with Save above panelAntet, which the designer code fills.
	/// </summary>
	public class Base : Form
	{
		/// <summary>
		/// The one setting: the connection string, from BRANEREX_CONNECTION or else the local database.
		/// </summary>
		public static string ConnectionString = Environment.GetEnvironmentVariable("BRANEREX_CONNECTION") ?? "Host=localhost;Username=branerex;Password=branerex;Database=branerex";

		protected Panel       panelAntet = new Panel();
		public int            BranerexIntl {get; set;}
		/// <summary>
		/// The key of the record to open, set by whoever opens the editor.
		/// </summary>
		public string         ID {get; set;}
		public string         alias_name;
		internal IContext     context = new Context();
		ViewGrid              browser;
		List<string[]>        tables = new List<string[]>();
		List<KeyValuePair<branerexTextBox, DataColumn>> edits = new List<KeyValuePair<branerexTextBox, DataColumn>>();
		DataTable             mainTable;
		ErrorProvider         errors = new ErrorProvider();

		public Base()
		{
			Button save = new Button();
			save.Text = "Save";
			save.Click += delegate {Save();};
			Panel bar = new Panel();
			bar.Dock = DockStyle.Top;
			bar.Height = save.Height + 6;
			bar.Controls.Add(save);
			panelAntet.Dock = DockStyle.Fill;
			Controls.Add(panelAntet);
			Controls.Add(bar);
		}
		public Base(ViewGrid _browser) : this() {browser = _browser;}
		public Base(LookupGrid _search) : this() {}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BranerexContext(context);
			BranerexStart();
		}

		public virtual void BranerexContext(IContext context) {}
		public virtual void BranerexStart() {}
		public virtual void BranerexData(DataTable dt) {}
		public virtual void BranerexView() {}

		/// <summary>
		/// Binds each box given to BindEdit to its column of the main table.
		/// </summary>
		public virtual void BranerexBind()
		{
			foreach(KeyValuePair<branerexTextBox, DataColumn> edit in edits)
				edit.Key.DataBindings.Add("Text", mainTable, edit.Value.ColumnName);
		}

		public static string GetIntl(Intl id) {return id.ToString().Replace('_', ' ');}

		internal static DataTable Select(string sql, string key)
		{
			using(NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(sql, ConnectionString))
			{
				if(key != null) adapter.SelectCommand.Parameters.AddWithValue("key", key);
				DataTable dt = new DataTable();
				adapter.Fill(dt);
				return dt;
			}
		}

		public void AddTable(string alias, string key, string keyType) {tables.Add(new string[] {alias, key});}

		/// <summary>
		/// Loads each table queued by AddTable into the form through BranerexData, then binds it.
		/// </summary>
		public void GetTables(Base form, bool bind)
		{
			foreach(string[] table in tables)
			{
				form.alias_name = table[0];
				form.BranerexData(Select("select * from " + table[0] + " where " + form.context.BranerexFieldKey + " = @key", table[1]));
			}
			tables.Clear();
			if(bind) form.BranerexBind();
		}

		public DataTable SetMainData(DataTable dt, DataTable table)
		{
			table.Clear();
			table.Load(dt.CreateDataReader());
			return mainTable = table;
		}

		public void BindEdit(branerexTextBox box, DataColumn column) {edits.Add(new KeyValuePair<branerexTextBox, DataColumn>(box, column));}

		/// <summary>
		/// Checks each bound box against its rules and marks the failing ones; when none fails, writes each box to
		/// its table, field and key. Returns whether it saved.
		/// </summary>
		public bool Save()
		{
			bool valid = true;
			decimal number;
			foreach(KeyValuePair<branerexTextBox, DataColumn> edit in edits)
			{
				branerexTextBox box = edit.Key;
				string error = "";
				if(box.Text == "")
					error = box.BranerexNotNull ? "A value is required." : "";
				else if(box.BranerexNumeric && !decimal.TryParse(box.Text, out number))
					error = "The value must be a number.";
				else if(!string.IsNullOrEmpty(box.BranerexRegEx) && !Regex.IsMatch(box.Text, box.BranerexRegEx))
					error = "The value does not have the expected form.";
				errors.SetError(box, error);
				valid &= error == "";
			}
			if(!valid) return false;
			using(NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				connection.Open();
				foreach(KeyValuePair<branerexTextBox, DataColumn> edit in edits)
				{
					branerexTextBox box = edit.Key;
					NpgsqlCommand command = new NpgsqlCommand("update " + box.BranerexServerTableName + " set " + box.BranerexFieldName + " = @value where " + box.BranerexFieldKey + " = @key", connection);
					command.Parameters.AddWithValue("value", box.Text);
					command.Parameters.AddWithValue("key", ID);
					command.ExecuteNonQuery();
				}
			}
			return true;
		}

		/// <summary>
		/// Adds a column of the browse grid, bound to the column's name.
		/// </summary>
		public void ColumnsView(DataColumn column, string header, int width, ContentAlignment alignment, string view)
		{
			DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
			gridColumn.DataPropertyName = column.ColumnName;
			gridColumn.HeaderText = header;
			gridColumn.Width = width;
			gridColumn.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)alignment;
			browser.grid.Columns.Add(gridColumn);
		}

		/// <summary>
		/// Adds a captioned filter box of the browse grid, named after its column.
		/// </summary>
		public void FiltersView(DataColumn column, string caption, string value, int type, string list, string view)
		{
			Label label = new Label();
			label.Text = caption;
			label.AutoSize = true;
			TextBox box = new TextBox();
			box.Name = column.ColumnName;
			box.TextChanged += browser.Filter;
			browser.filters.Controls.Add(label);
			browser.filters.Controls.Add(box);
		}
	}
}
