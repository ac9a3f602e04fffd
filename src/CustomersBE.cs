/*
 * Defines a typed data set for the customers table. Its nested table's constructor adds eleven
 * string columns, keeps a field for each one, and makes customerid the primary key. The two
 * overrides make the table create its rows as CustomersRow through the DataRowBuilder it is given.
 */
namespace Customers
{
	using System;
	using System.Data;

	/// <summary>
	/// Typed data set of the customers table.
	/// </summary>
	public class CustomersBE : DataSet
	{
		public class CustomersDataTable : DataTable
		{
			public DataColumn    customeridColumn;
			public DataColumn    companynameColumn;
			public DataColumn    contactnameColumn;
			public DataColumn    contacttitleColumn;
			public DataColumn    addressColumn;
			public DataColumn    cityColumn;
			public DataColumn    regionColumn;
			public DataColumn    postalcodeColumn;
			public DataColumn    countryColumn;
			public DataColumn    phoneColumn;
			public DataColumn    faxColumn;

			public CustomersDataTable() : base("customers")
			{
				customeridColumn = Columns.Add("customerid", typeof(string));
				companynameColumn = Columns.Add("companyname", typeof(string));
				contactnameColumn = Columns.Add("contactname", typeof(string));
				contacttitleColumn = Columns.Add("contacttitle", typeof(string));
				addressColumn = Columns.Add("address", typeof(string));
				cityColumn = Columns.Add("city", typeof(string));
				regionColumn = Columns.Add("region", typeof(string));
				postalcodeColumn = Columns.Add("postalcode", typeof(string));
				countryColumn = Columns.Add("country", typeof(string));
				phoneColumn = Columns.Add("phone", typeof(string));
				faxColumn = Columns.Add("fax", typeof(string));
				// With customerid as the key, a second row with the same id is rejected, and
				// DataTable.Load merges incoming rows that share a key instead of appending them.
				PrimaryKey = new DataColumn[] {customeridColumn};
			}

			protected override Type GetRowType() {return typeof(CustomersRow);}
			/// <summary>
			/// NewRow and Load build their rows through this method, so every row of the table is a
			/// CustomersRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {return new CustomersRow(builder);}
		}

		public class CustomersRow : DataRow
		{
			internal CustomersRow(DataRowBuilder builder) : base(builder) {}
		}
	}
}
