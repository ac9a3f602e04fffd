// Stand-in for the missing base library: its controls, attributes, context and captions.
namespace BranerexBase
{
	using System;
	using System.Windows.Forms;

	public class branerexLabel : Label
	{
		public int       BranerexIntl {get; set;}
	}

	/// <summary>
	/// Edit box that names the server table, field and key it is saved to, and the rules Save checks.
	/// </summary>
	public class branerexTextBox : TextBox
	{
		public string    BranerexFieldKey {get; set;}
		public string    BranerexFieldName {get; set;}
		public string    BranerexFieldType {get; set;}
		public bool      BranerexNotNull {get; set;}
		public bool      BranerexNumeric {get; set;}
		public string    BranerexRegEx {get; set;}
		public string    BranerexServerTableName {get; set;}
		public string    BranerexValueKey {get; set;}
	}

	public class ViewGridAttribute : Attribute {}
	public class EditorClassAttribute : Attribute {}

	/// <summary>
	/// What an editor tells the grid and the lookup: its key, display field, command and server table.
	/// </summary>
	public interface IContext
	{
		string BranerexFieldKey {get; set;}
		string BranerexFieldDisplay {get; set;}
		string BranerexCommand {get; set;}
		string BranerexServerTableName {get; set;}
	}

	class Context : IContext
	{
		public string    BranerexFieldKey {get; set;}
		public string    BranerexFieldDisplay {get; set;}
		public string    BranerexCommand {get; set;}
		public string    BranerexServerTableName {get; set;}
	}
}

namespace BranerexIntl
{
	/// <summary>
	/// Caption ids; Base.GetIntl turns one into its caption.
	/// </summary>
	public enum Intl
	{
		Address = 134, Contact_name = 2002, Contact_title = 2003, City = 2006, Region = 2007, Postal_Code = 2008,
		Phone_numbers = 2009, Fax = 2010, Country, Customer = 2051
	}
}
