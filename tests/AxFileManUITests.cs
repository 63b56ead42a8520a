/*
 * Checks that an AxFileManUI host with no control attached throws InvalidActiveXStateException
 * both for a property read and for a method call, and that the exception text names the member
 * used.
 */
using System.Windows.Forms;
using AxTorsaRixFileManUI;
using Xunit;

namespace Tests
{
    public class AxFileManUITests
    {
        [Fact]
        public void MemberUsedBeforeTheControlIsAttachedThrowsNamingIt()
        {
            using (var ax = new AxFileManUI())
            {
                var ex = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.GetCurrentProjectID);
                Assert.Contains("GetCurrentProjectID", ex.ToString());
                int id = 1;
                string description = "";
                ex = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.ControlInSpecificLocationMode(ref id, ref description));
                Assert.Contains("ControlInSpecificLocationMode", ex.ToString());
            }
        }
    }
}
