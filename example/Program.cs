// The start: does the host application's part, opening the browse grid of Customers or, with "lookup", its lookup.
namespace Example
{
	using System;
	using System.Windows.Forms;
	using BranerexBase;

	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			if(args.Length > 0 && args[0] == "lookup")
			{
				using(LookupGrid lookup = new LookupGrid(typeof(Customers.Customers)))
					if(lookup.ShowDialog() == DialogResult.OK)
						Console.WriteLine(lookup.BranerexValueKey + " " + lookup.BranerexValueDisplay);
			}
			else
				Application.Run(new ViewGrid(typeof(Customers.Customers)));
		}
	}
}
