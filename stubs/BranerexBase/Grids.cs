// Stand-in for the missing base library: the browse grid and the lookup that open an editor's records.
namespace BranerexBase
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// Browse grid of an editor: the columns and filter boxes that its BranerexView declares, over the rows of its
	/// command; opening a row opens the editor on it.
	/// </summary>
	public class ViewGrid : Form
	{
		internal DataGridView       grid = new DataGridView();
		internal FlowLayoutPanel    filters = new FlowLayoutPanel();
		Type                        editor;
		IContext                    context;

		public ViewGrid(Type editor)
		{
			this.editor = editor;
			grid.Dock = DockStyle.Fill;
			grid.AutoGenerateColumns = false;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) {if(e.RowIndex >= 0) OpenRow();};
			grid.KeyDown += delegate(object sender, KeyEventArgs e) {if(e.KeyCode == Keys.Enter) {e.Handled = true; OpenRow();}};
			filters.Dock = DockStyle.Top;
			filters.AutoSize = true;
			Controls.Add(grid);
			Controls.Add(filters);
			using(Base form = (Base)Activator.CreateInstance(editor, this))
			{
				context = form.context;
				form.BranerexContext(context);
				form.BranerexView();
				Text = form.Text;
			}
			Size = new Size(1100, 600);
			Reload();
		}

		void Reload()
		{
			grid.DataSource = new DataView(Base.Select("select * from " + context.BranerexCommand, null));
			Filter(null, null);
		}

		/// <summary>
		/// Keeps the rows that contain the text of every filter box, in any case.
		/// </summary>
		internal void Filter(object sender, EventArgs e)
		{
			string filter = "";
			foreach(Control box in filters.Controls)
				if(box is TextBox && box.Text != "")
					filter += (filter == "" ? "" : " and ") + "[" + box.Name + "] like '%" + Regex.Replace(box.Text, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";
			((DataView)grid.DataSource).RowFilter = filter;
		}

		void OpenRow()
		{
			if(grid.CurrentRow == null) return;
			using(Base form = (Base)Activator.CreateInstance(editor))
			{
				form.ID = ((DataRowView)grid.CurrentRow.DataBoundItem)[context.BranerexFieldKey].ToString();
				form.ShowDialog(this);
			}
			Reload();
		}
	}

	/// <summary>
	/// Lookup of an editor: lists the display field of its command's rows; a choice hands back its key and text
	/// and closes with OK.
	/// </summary>
	public class LookupGrid : Form
	{
		public string    BranerexValueKey;
		public string    BranerexValueDisplay;
		ListBox          list = new ListBox();

		public LookupGrid(Type editor)
		{
			IContext context;
			using(Base form = (Base)Activator.CreateInstance(editor, this))
			{
				context = form.context;
				form.BranerexContext(context);
				Text = form.Text;
			}
			list.Dock = DockStyle.Fill;
			list.DisplayMember = context.BranerexFieldDisplay;
			list.ValueMember = context.BranerexFieldKey;
			list.DataSource = Base.Select("select * from " + context.BranerexCommand, null);
			list.DoubleClick += Choose;
			list.KeyDown += delegate(object sender, KeyEventArgs e) {if(e.KeyCode == Keys.Enter) Choose(sender, e);};
			Controls.Add(list);
		}

		void Choose(object sender, EventArgs e)
		{
			if(list.SelectedIndex < 0) return;
			BranerexValueKey = list.SelectedValue.ToString();
			BranerexValueDisplay = list.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
