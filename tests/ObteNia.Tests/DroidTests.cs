using System;
using System.IO;
using Android.App;
using Android.Views;
using Android.Widget;
using ObteNia.Droid;
using Xunit;

namespace ObteNia.Tests
{
    // Each test starts MainActivity through the phone stand-in, as the phone does.
    public class DroidTests
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter during the taps, then restores the old writer and
        /// returns everything printed in between; PerformClick returning true asserts that a Click
        /// handler is attached.
        /// </summary>
        static string Tap(Activity activity, int button, int times)
        {
            TextWriter console = Console.Out;
            StringWriter played = new StringWriter();
            Console.SetOut(played);
            for (int tap = 0; tap < times; tap++)
            {
                Assert.True(activity.FindViewById<Button>(button).PerformClick());
            }
            Console.SetOut(console);
            return played.ToString();
        }

        static string Text(Activity activity, int id)
        {
            return activity.FindViewById<EditText>(id).Text;
        }

        /// <summary>
        /// Checks for exactly two die faces: "35" passes, while "7" or "60" fails.
        /// </summary>
        static void AssertTwoDieDigits(string total)
        {
            Assert.Equal(2, total.Length);
            Assert.All(total, digit => Assert.InRange(digit, '1', '6'));
        }

        [Fact]
        public void AttackRollsEveryCheckByItsRule()
        {
            Activity activity = Phone.Launch();
            ImageView lowAmmo = activity.FindViewById<ImageView>(Resource.Id.imgLowAmmo);
            Assert.Equal(ViewStates.Invisible, lowAmmo.Visibility);

            for (int tap = 0; tap < 200; tap++)
            {
                Tap(activity, Resource.Id.btnAttack, 1);
                int attack = int.Parse(Text(activity, Resource.Id.txtAttack));
                Assert.InRange(attack, 2, 12);
                // The low-ammo image shows exactly when the attack roll is 11 or 12, so a roll of
                // 10 keeps it hidden.
                Assert.Equal(attack >= 11 ? ViewStates.Visible : ViewStates.Invisible, lowAmmo.Visibility);

                int rounding = int.Parse(Text(activity, Resource.Id.txtRounding));
                Assert.InRange(rounding, 1, 6);
                Assert.Equal(rounding <= 3 ? "⇓" : "⇑", Text(activity, Resource.Id.txtRoundingDirection));

                Assert.InRange(int.Parse(Text(activity, Resource.Id.txtStraggler)), 1, 6);
                AssertTwoDieDigits(Text(activity, Resource.Id.txtMoral));

                int leader = int.Parse(Text(activity, Resource.Id.txtLeader));
                Assert.InRange(leader, 2, 12);
                // A leader roll of 2 reads Killed!, 3 to 10 reads No Effect, and 11 or 12 reads
                // Wounded!.
                Assert.Equal(leader == 2 ? "Killed!" : leader <= 10 ? "No Effect" : "Wounded!", Text(activity, Resource.Id.txtLeaderResult));
            }
        }

        [Fact]
        public void BloodLustJoinsTwoDice()
        {
            Activity activity = Phone.Launch();
            for (int tap = 0; tap < 100; tap++)
            {
                Tap(activity, Resource.Id.btnBL, 1);
                AssertTwoDieDigits(Text(activity, Resource.Id.txtbl));
            }
        }

        [Fact]
        public void GunLossNamesTheGunsLost()
        {
            string[] lost = { "0 Guns", "0 Guns", "1 Gun", "1 Gun", "2 Guns", "3 Guns" };
            Activity activity = Phone.Launch();
            for (int tap = 0; tap < 100; tap++)
            {
                Tap(activity, Resource.Id.btnGL, 1);
                int die = int.Parse(Text(activity, Resource.Id.txtgl));
                Assert.InRange(die, 1, 6);
                // The die indexes the table from zero, so a roll of 3 reads lost[2], which is "1
                // Gun".
                Assert.Equal(lost[die - 1], Text(activity, Resource.Id.txtglresult));
            }
        }

        [Fact]
        public void EveryClipCanPlay()
        {
            Activity activity = Phone.Launch();
            // These checks rest on chance: each listed clip must show up somewhere in the output
            // of 200 taps.
            string attack = Tap(activity, Resource.Id.btnAttack, 200);
            string bloodLust = Tap(activity, Resource.Id.btnBL, 200);
            string gunLoss = Tap(activity, Resource.Id.btnGL, 200);

            foreach (string clip in new[] { "fallowfield", "fallowfield2", "fallowfield3" })
            {
                Assert.Contains("plays " + clip + Environment.NewLine, attack);
            }
            foreach (string clip in new[] { "dicetray", "dicetray1", "dicetray2", "dicetray3" })
            {
                Assert.Contains("plays " + clip + Environment.NewLine, bloodLust);
                Assert.Contains("plays " + clip + Environment.NewLine, gunLoss);
            }
        }
    }
}
