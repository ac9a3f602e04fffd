// The four jobs of the Customers module, against the database that .ci/run sets up; each test stores its own customers.
namespace Tests
{
	using System;
	using System.Data;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using BranerexBase;
	using Npgsql;
	using Xunit;

	public class CustomersTests : IDisposable
	{
		/// <summary>
		/// This array and the next are parallel: the box at index i must show the value at index i
		/// for customer ZZ1. Country has no box here.
		/// </summary>
		static readonly string[] boxes = {"edCustomer", "edContactNam", "edContactTitle", "edAddress", "edCity", "edRegion", "edPostalCode", "edPhone", "edFax"};
		static readonly string[] stored = {"Zeta One", "Ana Test", "Buyer", "Str. Test 1", "Testville", "TV", "900001", "0700000001", "0700000002"};

		/// <summary>
		/// Runs Dispose first to delete any ZZ rows left by an interrupted run, so the insert
		/// cannot hit the primary key. xUnit builds a new instance for each test and disposes it
		/// afterwards.
		/// </summary>
		public CustomersTests()
		{
			Dispose();
			Execute("insert into customers values ('ZZ1', 'Zeta One', 'Ana Test', 'Buyer', 'Str. Test 1', 'Testville', 'TV', '900001', 'Testland', '0700000001', '0700000002'), " +
				"('ZZ2', 'Zeta Two', 'Ion Test', 'Owner', 'Str. Test 2', 'Othertown', 'OT', '900002', 'Testland', '0700000003', ''), " +
				"('ZZ3', 'Zeta Three', 'Eva Test', 'Clerk', 'Str. Test 3', 'Testville', 'TV', '900003', 'Testland', '0700000004', '')");
		}

		public void Dispose() {Execute("delete from customers where customerid like 'ZZ%'");}

		/// <summary>
		/// Returns the first column of the first row, or null when the statement yields no rows, so
		/// it serves both the changes and the single-value checks.
		/// </summary>
		static object Execute(string sql)
		{
			using(NpgsqlConnection connection = new NpgsqlConnection(Base.ConnectionString))
			{
				connection.Open();
				return new NpgsqlCommand(sql, connection).ExecuteScalar();
			}
		}

		/// <summary>
		/// Show raises Load, and Base's OnLoad runs BranerexContext and BranerexStart, so the form
		/// has loaded its record before the test reads any box.
		/// </summary>
		static Customers.Customers Open(string id)
		{
			Customers.Customers form = new Customers.Customers();
			form.ID = id;
			form.Show();
			return form;
		}

		/// <summary>
		/// Single throws unless exactly one control anywhere in the tree has this name.
		/// </summary>
		static Control Find(Control form, string name) {return form.Controls.Find(name, true).Single();}

		[Fact]
		public void OpenShowsTheStoredCustomer()
		{
			using(Customers.Customers form = Open("ZZ1"))
				Assert.Equal(stored, boxes.Select(box => Find(form, box).Text));
		}

		[Fact]
		public void SaveWritesTheEditedFields()
		{
			using(Customers.Customers form = Open("ZZ1"))
			{
				Find(form, "edCity").Text = "Newtown";
				Find(form, "edPhone").Text = "0711111111";
				Assert.True(form.Save());
			}
			Assert.Equal("Newtown", Execute("select city from customers where customerid = 'ZZ1'"));
			Assert.Equal("0711111111", Execute("select phone from customers where customerid = 'ZZ1'"));
		}

		[Fact]
		public void SaveRefusesABoxThatFailsItsRule()
		{
			using(Customers.Customers form = Open("ZZ1"))
			{
				// Save writes nothing unless every box passes, so each false result below must
				// leave the row untouched.
				branerexTextBox city = (branerexTextBox)Find(form, "edCity"), phone = (branerexTextBox)Find(form, "edPhone");
				city.Text = "Newtown";
				phone.Text = "abc";
				Assert.False(form.Save());
				phone.Text = "";
				// The pattern needs a capital first letter, so "newtown" fails it.
				city.BranerexRegEx = "^[A-Z]";
				city.Text = "newtown";
				Assert.False(form.Save());
				city.Text = "";
				// An empty box skips the number and pattern checks, so only the required-value
				// rule can fail here.
				city.BranerexNotNull = true;
				Assert.False(form.Save());
			}
			Assert.Equal("Testville", Execute("select city from customers where customerid = 'ZZ1'"));
			Assert.Equal("0700000001", Execute("select phone from customers where customerid = 'ZZ1'"));
		}

		[Fact]
		public void BrowseListsHeadsAndFiltersTheCustomers()
		{
			using(ViewGrid browser = new ViewGrid(typeof(Customers.Customers)))
			{
				browser.Show();
				DataGridView grid = browser.Controls.OfType<DataGridView>().Single();
				// Sorted, so the assertions do not depend on the grid's row order.
				Func<string[]> keys = () => grid.Rows.Cast<DataGridViewRow>().Select(row => (string)((DataRowView)row.DataBoundItem)["customerid"]).OrderBy(key => key).ToArray();
				Assert.Equal(new[] {"Customer", "Contact name", "Contact title", "Postal Code", "Address", "City", "Region", "Country", "Phone numbers", "Fax"}, grid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
				// With every filter box empty, Filter sets an empty RowFilter, so no row is
				// hidden.
				Assert.Equal(Convert.ToInt32(Execute("select count(*) from customers")), grid.Rows.Count);
				// Filter builds "[city] like '%STVILLE%'", and the DataView compares without case,
				// so Testville (ZZ1, ZZ3) matches and Othertown does not.
				Find(browser, "city").Text = "STVILLE";
				Assert.Equal(new[] {"ZZ1", "ZZ3"}, keys());
				// The second box joins " and [companyname] like '%three%'", leaving only Zeta
				// Three.
				Find(browser, "companyname").Text = "three";
				Assert.Equal(new[] {"ZZ3"}, keys());
			}
		}

		[Fact]
		public void LookupHandsBackTheChosenCustomer()
		{
			using(LookupGrid lookup = new LookupGrid(typeof(Customers.Customers)))
			{
				lookup.Show();
				ListBox list = lookup.Controls.OfType<ListBox>().Single();
				list.SelectedValue = "ZZ2";
				// OnDoubleClick is protected, so it is invoked through reflection. It raises
				// DoubleClick, whose handler Choose reads the selected key and the displayed
				// company name.
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] {EventArgs.Empty});
				Assert.Equal(DialogResult.OK, lookup.DialogResult);
				Assert.Equal("ZZ2", lookup.BranerexValueKey);
				Assert.Equal("Zeta Two", lookup.BranerexValueDisplay);
			}
		}
	}
}
