using System.Windows.Forms;
using libEveMapNG.Utility.Forms;
using Xunit;

namespace libEveMapNG.Tests
{
    public class FormsTests
    {
        [Fact]
        public void BuildsFullNameSkippingUnnamedParents()
        {
            TextBox status = new TextBox { Name = "status1" };
            Panel unnamed = new Panel();
            unnamed.Controls.Add(status);
            Form top = new Form { Name = "top" };
            top.Controls.Add(unnamed);

            Assert.Equal("top.status1", status.FullName());
            Assert.Equal(new Control[] { status, unnamed, top }, status.ControlStack());
        }
    }
}
