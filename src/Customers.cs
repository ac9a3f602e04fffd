/*
 * An editor form for one customer record. The designer code lays out nine text boxes on
 * panelAntet, and each is tagged with its column name and the Customers table. BranerexContext
 * sets the lookup key, the display field and the command. BranerexStart registers the "customers"
 * table and asks for its data. BranerexData copies the loaded rows into the shared typed table and
 * keeps the first row. BranerexBind ties each box to its column, and BranerexView sets the grid
 * columns and filters from that same table.
 */
namespace Customers
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using BranerexBase;
	using BranerexIntl;

	[ViewGrid]
	[EditorClass]
	public class Customers : Base
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Created up front so the column objects used by BranerexBind and BranerexView are never
		/// null, even before BranerexData loads anything.
		/// </summary>
		CustomersBE.CustomersDataTable  table = new CustomersBE.CustomersDataTable();
		/// <summary>
		/// Holds the first row of the loaded data; only BranerexData assigns it, and only for the
		/// CUSTOMERS alias.
		/// </summary>
		CustomersBE.CustomersRow        rowA = null;

		#region Controale

		/// <summary>
		/// The container is disposed only when disposing is true, and base.Dispose always runs
		/// afterwards.
		/// </summary>
		protected override void Dispose(bool disposing) {if(disposing && (components != null)) components.Dispose(); base.Dispose(disposing);}

		branerexLabel        label7;
		branerexLabel        label9;
		branerexLabel        label8;
		branerexLabel        label1;
		branerexTextBox      edFax;
		branerexTextBox      edCity;
		branerexLabel        label3;
		branerexTextBox      edCustomer;
		branerexTextBox      edPhone;
		branerexLabel        label;
		branerexTextBox      edContactNam;
		branerexTextBox      edAddress;
		branerexLabel        label6;
		branerexLabel        label2;
		branerexTextBox      edPostalCode;
		branerexLabel        label4;
		branerexTextBox      edContactTitle;
		branerexTextBox      edRegion;

		#endregion Controale

		#region Component Designer generated code
		/// <summary>
		/// Each text box names its column through BranerexFieldName; phone, fax and postal code are
		/// the only boxes with BranerexNumeric set to true. Suspending layout on the panel and the
		/// form batches all the size and position changes into one pass at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.label9 = new BranerexBase.branerexLabel();
			this.edCity = new BranerexBase.branerexTextBox();
			this.label = new BranerexBase.branerexLabel();
			this.edAddress = new BranerexBase.branerexTextBox();
			this.label4 = new BranerexBase.branerexLabel();
			this.edContactTitle = new BranerexBase.branerexTextBox();
			this.label2 = new BranerexBase.branerexLabel();
			this.edContactNam = new BranerexBase.branerexTextBox();
			this.label1 = new BranerexBase.branerexLabel();
			this.edCustomer = new BranerexBase.branerexTextBox();
			this.label7 = new BranerexBase.branerexLabel();
			this.label8 = new BranerexBase.branerexLabel();
			this.edFax = new BranerexBase.branerexTextBox();
			this.label3 = new BranerexBase.branerexLabel();
			this.edPhone = new BranerexBase.branerexTextBox();
			this.label6 = new BranerexBase.branerexLabel();
			this.edPostalCode = new BranerexBase.branerexTextBox();
			this.edRegion = new BranerexBase.branerexTextBox();
			this.panelAntet.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelAntet
			// 
			this.panelAntet.Controls.Add(this.edRegion);
			this.panelAntet.Controls.Add(this.label7);
			this.panelAntet.Controls.Add(this.label9);
			this.panelAntet.Controls.Add(this.label8);
			this.panelAntet.Controls.Add(this.label1);
			this.panelAntet.Controls.Add(this.edFax);
			this.panelAntet.Controls.Add(this.edCity);
			this.panelAntet.Controls.Add(this.label3);
			this.panelAntet.Controls.Add(this.edCustomer);
			this.panelAntet.Controls.Add(this.edPhone);
			this.panelAntet.Controls.Add(this.label);
			this.panelAntet.Controls.Add(this.edContactNam);
			this.panelAntet.Controls.Add(this.edAddress);
			this.panelAntet.Controls.Add(this.label6);
			this.panelAntet.Controls.Add(this.label2);
			this.panelAntet.Controls.Add(this.edPostalCode);
			this.panelAntet.Controls.Add(this.label4);
			this.panelAntet.Controls.Add(this.edContactTitle);
			this.panelAntet.Size = new System.Drawing.Size(653, 347);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(335, 23);
			this.label9.Name = "label9";
			this.label9.BranerexIntl = 2006;
			this.label9.Size = new System.Drawing.Size(24, 13);
			this.label9.TabIndex = 36;
			this.label9.Text = "City";
			this.label9.AutoSize = true;
			// 
			// edCity
			// 
			this.edCity.Location = new System.Drawing.Point(338, 39);
			this.edCity.Name = "edCity";
			this.edCity.BranerexFieldKey = "customerid";
			this.edCity.BranerexFieldName = "city";
			this.edCity.BranerexFieldType = "C";
			this.edCity.BranerexNotNull = false;
			this.edCity.BranerexNumeric = false;
			this.edCity.BranerexRegEx = "";
			this.edCity.BranerexServerTableName = "Customers";
			this.edCity.BranerexValueKey = "";
			this.edCity.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edCity.Size = new System.Drawing.Size(250, 20);
			this.edCity.TabIndex = 5;
			// 
			// label
			// 
			this.label.Location = new System.Drawing.Point(50, 193);
			this.label.Name = "label";
			this.label.BranerexIntl = 134;
			this.label.Size = new System.Drawing.Size(45, 13);
			this.label.TabIndex = 35;
			this.label.Text = "Address";
			this.label.AutoSize = true;
			// 
			// edAddress
			// 
			this.edAddress.Location = new System.Drawing.Point(53, 209);
			this.edAddress.Multiline = true;
			this.edAddress.Name = "edAddress";
			this.edAddress.BranerexFieldKey = "customerid";
			this.edAddress.BranerexFieldName = "address";
			this.edAddress.BranerexFieldType = "C";
			this.edAddress.BranerexNotNull = false;
			this.edAddress.BranerexNumeric = false;
			this.edAddress.BranerexRegEx = "";
			this.edAddress.BranerexServerTableName = "Customers";
			this.edAddress.BranerexValueKey = "";
			this.edAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edAddress.Size = new System.Drawing.Size(238, 100);
			this.edAddress.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(50, 107);
			this.label4.Name = "label4";
			this.label4.BranerexIntl = 2003;
			this.label4.Size = new System.Drawing.Size(63, 13);
			this.label4.TabIndex = 34;
			this.label4.Text = "Contact title";
			this.label4.AutoSize = true;
			// 
			// edContactTitle
			// 
			this.edContactTitle.Location = new System.Drawing.Point(53, 123);
			this.edContactTitle.Name = "edContactTitle";
			this.edContactTitle.BranerexFieldKey = "customerid";
			this.edContactTitle.BranerexFieldName = "contacttitle";
			this.edContactTitle.BranerexFieldType = "C";
			this.edContactTitle.BranerexNotNull = false;
			this.edContactTitle.BranerexNumeric = false;
			this.edContactTitle.BranerexRegEx = "";
			this.edContactTitle.BranerexServerTableName = "Customers";
			this.edContactTitle.BranerexValueKey = "";
			this.edContactTitle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edContactTitle.Size = new System.Drawing.Size(238, 20);
			this.edContactTitle.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(50, 65);
			this.label2.Name = "label2";
			this.label2.BranerexIntl = 2002;
			this.label2.Size = new System.Drawing.Size(73, 13);
			this.label2.TabIndex = 33;
			this.label2.Text = "Contact name";
			this.label2.AutoSize = true;
			// 
			// edContactNam
			// 
			this.edContactNam.Location = new System.Drawing.Point(53, 81);
			this.edContactNam.Name = "edContactNam";
			this.edContactNam.BranerexFieldKey = "customerid";
			this.edContactNam.BranerexFieldName = "contactname";
			this.edContactNam.BranerexFieldType = "C";
			this.edContactNam.BranerexNotNull = false;
			this.edContactNam.BranerexNumeric = false;
			this.edContactNam.BranerexRegEx = "";
			this.edContactNam.BranerexServerTableName = "Customers";
			this.edContactNam.BranerexValueKey = "";
			this.edContactNam.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edContactNam.Size = new System.Drawing.Size(238, 20);
			this.edContactNam.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(50, 23);
			this.label1.Name = "label1";
			this.label1.BranerexIntl = 2051;
			this.label1.Size = new System.Drawing.Size(104, 13);
			this.label1.TabIndex = 32;
			this.label1.Text = "Customer";
			// 
			// edCustomer
			// 
			this.edCustomer.Location = new System.Drawing.Point(53, 39);
			this.edCustomer.Name = "edCustomer";
			this.edCustomer.BranerexFieldKey = "customerid";
			this.edCustomer.BranerexFieldName = "companyname";
			this.edCustomer.BranerexFieldType = "C";
			this.edCustomer.BranerexNotNull = false;
			this.edCustomer.BranerexNumeric = false;
			this.edCustomer.BranerexRegEx = "";
			this.edCustomer.BranerexServerTableName = "customers";
			this.edCustomer.BranerexValueKey = "";
			this.edCustomer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edCustomer.Size = new System.Drawing.Size(238, 20);
			this.edCustomer.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(335, 62);
			this.label7.Name = "label7";
			this.label7.BranerexIntl = 2007;
			this.label7.Size = new System.Drawing.Size(41, 13);
			this.label7.TabIndex = 36;
			this.label7.Text = "Region";
			this.label7.AutoSize = true;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(338, 149);
			this.label8.Name = "label8";
			this.label8.BranerexIntl = 2010;
			this.label8.Size = new System.Drawing.Size(24, 13);
			this.label8.TabIndex = 35;
			this.label8.Text = "Fax";
			this.label8.AutoSize = true;
			// 
			// edFax
			// 
			this.edFax.Location = new System.Drawing.Point(338, 165);
			this.edFax.Name = "edFax";
			this.edFax.BranerexFieldKey = "customerid";
			this.edFax.BranerexFieldName = "fax";
			this.edFax.BranerexFieldType = "C";
			this.edFax.BranerexNotNull = false;
			this.edFax.BranerexNumeric = true;
			this.edFax.BranerexRegEx = "";
			this.edFax.BranerexServerTableName = "Customers";
			this.edFax.BranerexValueKey = "";
			this.edFax.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edFax.Size = new System.Drawing.Size(250, 20);
			this.edFax.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(338, 107);
			this.label3.Name = "label3";
			this.label3.BranerexIntl = 2009;
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 34;
			this.label3.Text = "Phone";
			this.label3.AutoSize = true;
			// 
			// edPhone
			// 
			this.edPhone.Location = new System.Drawing.Point(338, 123);
			this.edPhone.Name = "edPhone";
			this.edPhone.BranerexFieldKey = "customerid";
			this.edPhone.BranerexFieldName = "phone";
			this.edPhone.BranerexFieldType = "C";
			this.edPhone.BranerexNotNull = false;
			this.edPhone.BranerexNumeric = true;
			this.edPhone.BranerexRegEx = "";
			this.edPhone.BranerexServerTableName = "Customers";
			this.edPhone.BranerexValueKey = "";
			this.edPhone.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edPhone.Size = new System.Drawing.Size(250, 20);
			this.edPhone.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(50, 149);
			this.label6.Name = "label6";
			this.label6.BranerexIntl = 2008;
			this.label6.Size = new System.Drawing.Size(63, 13);
			this.label6.TabIndex = 32;
			this.label6.Text = "Postal code";
			this.label6.AutoSize = true;
			// 
			// edPostalCode
			// 
			this.edPostalCode.Location = new System.Drawing.Point(53, 165);
			this.edPostalCode.Name = "edPostalCode";
			this.edPostalCode.BranerexFieldKey = "customerid";
			this.edPostalCode.BranerexFieldName = "postalcode";
			this.edPostalCode.BranerexFieldType = "C";
			this.edPostalCode.BranerexNotNull = false;
			this.edPostalCode.BranerexNumeric = true;
			this.edPostalCode.BranerexRegEx = "";
			this.edPostalCode.BranerexServerTableName = "Customers";
			this.edPostalCode.BranerexValueKey = "";
			this.edPostalCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edPostalCode.Size = new System.Drawing.Size(238, 20);
			this.edPostalCode.TabIndex = 3;
			// 
			// edRegion
			// 
			this.edRegion.Location = new System.Drawing.Point(338, 78);
			this.edRegion.Name = "edRegion";
			this.edRegion.BranerexFieldKey = "customerid";
			this.edRegion.BranerexFieldName = "Region";
			this.edRegion.BranerexFieldType = "C";
			this.edRegion.BranerexNotNull = false;
			this.edRegion.BranerexNumeric = false;
			this.edRegion.BranerexRegEx = "";
			this.edRegion.BranerexServerTableName = "Customers";
			this.edRegion.BranerexValueKey = "";
			this.edRegion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edRegion.Size = new System.Drawing.Size(250, 20);
			this.edRegion.TabIndex = 37;
			// 
			// Customers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(653, 347);
			this.Name = "Customers";
			this.BranerexIntl = 2051;
			this.Text = "Customer";
			this.panelAntet.ResumeLayout(false);
			this.panelAntet.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#region Constructor & initializare meniu & crearea tabelelor

		/// <summary>
		/// Every constructor must call InitializeComponent, because the controls used by
		/// BranerexBind are created there; the two overloads also pass their grid host to the base
		/// class.
		/// </summary>
		public Customers() {InitializeComponent();}
		public Customers(ViewGrid _browser) : base(_browser) {InitializeComponent();}
		public Customers(LookupGrid _search) : base(_search) {InitializeComponent();}

		/// <summary>
		/// Lookups that show this editor search on customerid and put companyname into the target
		/// control's text.
		/// </summary>
		public override void BranerexContext(IContext context)
		{
			base.BranerexContext(context);
			context.BranerexFieldKey		= "customerid";			// cheia pentru cautare in lookup
			context.BranerexFieldDisplay = "companyname";    // ce se afiseaza in campul .Text al controlului in care se pune lookup
			context.BranerexCommand		= "customers";			// comenza prin care se cer datele (tableheader intr-o stored procedure)
			context.BranerexServerTableName = "customers";
		}

		public override void BranerexStart()
		{
			base.BranerexStart();
			// adaug tabela principala
			base.AddTable("customers", ID, "C");
			// Asks the base to fetch the tables registered just above with AddTable.
			base.GetTables(this, true);
		}
		#endregion

		/// <summary>
		/// The base receives the current typed table, not dt. dt is copied in through SetMainData
		/// only for the CUSTOMERS alias; any other alias leaves table and rowA unchanged.
		/// </summary>
		public override void BranerexData(DataTable dt)
		{
			base.BranerexData(table);		// in baza la care se face conectarea si button bar-ul
			#region incarc table
			// Upper-casing the alias lets "customers", as registered in BranerexStart, match the
			// case label.
			switch(alias_name.ToUpper())
			{
				case "CUSTOMERS":
				{
					table  = (CustomersBE.CustomersDataTable) base.SetMainData(dt, table);         // in ce tabel vrei sa se puna tabelul
					// The copied table must hold at least one row, or Rows[0] throws
					// IndexOutOfRangeException.
					rowA = (CustomersBE.CustomersRow) table.Rows[0];
					break;
				}
			}
			#endregion
		}

		#region Get & Set
		/// <summary>
		/// The nine text boxes are bound to their columns before base.BranerexBind runs. The
		/// country column has no text box.
		/// </summary>
		public override void BranerexBind()
		{
			#region adauga coloanele ce vor fi updatate
			BindEdit(edCustomer, table.companynameColumn);
			BindEdit(edContactNam, table.contactnameColumn);
			BindEdit(edContactTitle, table.contacttitleColumn);
			BindEdit(edAddress, table.addressColumn);
			BindEdit(edCity, table.cityColumn);
			BindEdit(edRegion, table.regionColumn);
			BindEdit(edPostalCode, table.postalcodeColumn);
			BindEdit(edPhone, table.phoneColumn);
			BindEdit(edFax, table.faxColumn);

			base.BranerexBind();
			#endregion
		}
		#endregion

		#region Grid
		/// <summary>
		/// Ten grid columns are set up, with widths of 150 or 100 pixels, and each gets a matching
		/// filter with empty defaults. GetIntl supplies the header and filter text.
		/// </summary>
		public override void BranerexView()
		{
			base.BranerexView();
			base.ColumnsView(table.companynameColumn, GetIntl(Intl.Customer), 150, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.contactnameColumn, GetIntl(Intl.Contact_name), 150, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.contacttitleColumn, GetIntl(Intl.Contact_title), 150, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.postalcodeColumn, GetIntl(Intl.Postal_Code), 100, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.addressColumn, GetIntl(Intl.Address), 150, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.cityColumn, GetIntl(Intl.City), 100, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.regionColumn, GetIntl(Intl.Region), 100, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.countryColumn, GetIntl(Intl.Country), 100, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.phoneColumn, GetIntl(Intl.Phone_numbers), 100, ContentAlignment.MiddleLeft, "default");
			base.ColumnsView(table.faxColumn, GetIntl(Intl.Fax), 100, ContentAlignment.MiddleLeft, "default");

			base.FiltersView(table.companynameColumn, Base.GetIntl(Intl.Customer), "", 0, "", "default");
			base.FiltersView(table.contactnameColumn, Base.GetIntl(Intl.Contact_name), "", 0, "", "default");
			base.FiltersView(table.contacttitleColumn, Base.GetIntl(Intl.Contact_title), "", 0, "", "default");
			base.FiltersView(table.postalcodeColumn, Base.GetIntl(Intl.Postal_Code), "",  0, "", "default");
			base.FiltersView(table.addressColumn, Base.GetIntl(Intl.Address), "",  0, "", "default");
			base.FiltersView(table.cityColumn, Base.GetIntl(Intl.City), "", 0, "", "default");
			base.FiltersView(table.regionColumn, Base.GetIntl(Intl.Region), "",  0, "", "default");
			base.FiltersView(table.countryColumn, Base.GetIntl(Intl.Country), "",  0, "", "default");
			base.FiltersView(table.phoneColumn, Base.GetIntl(Intl.Phone_numbers), "", 0, "", "default");
			base.FiltersView(table.faxColumn, Base.GetIntl(Intl.Fax), "", 0, "", "default");
		}
		#endregion
	}
}
