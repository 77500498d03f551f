using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NessusFilter.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Smoke()
        {
            var mv = new MainView();
            var m = typeof(MainView).GetMethod("openReportsFromPaths", BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(mv, new object[] { new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "scan.nessus") } });
            var t = (DataTable)typeof(MainView).GetField("dTableReportItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mv);
            foreach (DataRow r in t.Rows) Console.WriteLine(string.Join(" | ", r.ItemArray.Select(x => x.ToString().Replace("\n", "\\n"))));
            Console.WriteLine(Application.StartupPath + " " + mv.Text);
            Assert.Equal(5, t.Rows.Count);
        }
    }
}
