using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;

namespace ZenviLor.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStart_RefusesAnEmptySerialNumberAndStops()
        {
            Setting.sn = "";
            var shown = new List<string>();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (var open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var prompt = open as frmBarcode;
                    if (prompt != null)
                    {
                        shown.Add(prompt.lblBarcode.Text);
                        prompt.txtBarcode.Text = "  ";
                        prompt.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // The message box keeps its text in a private field.
                        shown.Add(string.Join(" ", open.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(open))));
                        open.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                typeof(frmMain).Assembly.GetType("ZenviLor.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal("", Setting.sn);
            Assert.Equal("Серійний номер", shown[0]);
            Assert.Contains("705403", shown[1]);
        }
    }
}
