/*
 * Builds the app's main page under a Forms host and checks that tapping Attack fills both dice
 * editors with in-range numbers.
 */
using Xamarin.Forms;
using Xunit;

namespace ObteNia.Tests
{
    // Application.Current and Device.PlatformServices are static, so every Forms test stays here.
    public class FormsTests
    {
        [Fact]
        public void AttackShowsTheSumAndAStragglerDie()
        {
            FormsHost.Program.Init();
            Page page = new App().MainPage;
            // Before any tap, the straggler editor has no text.
            Assert.Null(page.FindByName<Editor>("stragglerDice").Text);

            for (int tap = 0; tap < 100; tap++)
            {
                Assert.True(FormsHost.Program.Tap(page, "Attack"));
                // int.Parse fails the test on non-numeric text; 2 to 12 spans two summed values of
                // 1 to 6.
                Assert.InRange(int.Parse(page.FindByName<Editor>("attackDice").Text), 2, 12);
                Assert.InRange(int.Parse(page.FindByName<Editor>("stragglerDice").Text), 1, 6);
            }
        }
    }
}
