// A caller's part: dotnet run --project example -- "<order name>" <order price> <total price>
using System;
using System.Globalization;
using CrystalDecisions.Shared;
using TopCash;

// Invariant culture makes decimal.Parse take a dot as the decimal separator on any machine, so
// "12.50" reads as 12.50.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
TableBill bill = (TableBill)new CachedTableBill().CreateReport();
bill.SetParameterValue("order_name", args[0]);
bill.SetParameterValue("order_price", decimal.Parse(args[1]));
bill.SetParameterValue("total_price", decimal.Parse(args[2]));

Console.WriteLine("Sections: " + bill.Section1.Name + " .. " + bill.Section5.Name);
foreach (IParameterField field in new IParameterField[] { bill.Parameter_order_name, bill.Parameter_order_price, bill.Parameter_total_price }) {
    // SetParameterValue leaves exactly one discrete value in a field's CurrentValues, which index
    // 0 reads back.
    Console.WriteLine(field.Name + ": " + ((ParameterDiscreteValue)field.CurrentValues[0]).Value);
}
