using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using melrorio;
using melrorio.Components;
using Xunit;

namespace ZenriRel.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void UnitTextBoxShowsModelValueInDisplayUnitAndParsesTypedText()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (Form form = new Form())
            {
                xx_UnitTextBox box = new xx_UnitTextBox();
                form.Controls.Add(box);
                xx_UnitConversionBinding mm = new xx_UnitConversionBinding("Text", null, "");
                mm.ConversionFactorToUI = 1000;
                box.Unit = mm;
                box.Value = 2.5;
                TextBox input = (TextBox)box.Controls[0].Controls[0];
                Assert.Equal("2500", input.Text);
                input.Text = "1250";
                Assert.Equal(1.25, (double)box.Value, 6);
                xx_UnitConversionBinding cm = new xx_UnitConversionBinding("Text", null, "");
                cm.ConversionFactorToUI = 100;
                box.Unit = cm;
                Assert.Equal("125", input.Text);
                input.Text = "";
                Assert.Null(box.Value);
            }
        }
    }
}
