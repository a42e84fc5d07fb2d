/*
 * Rolls six-sided dice when any of three buttons is pressed, shows the totals and the outcomes
 * read from them in text fields, and plays a randomly picked sound clip with each roll. OnCreate
 * inflates the layout, keeps references to the result fields and attaches one click handler per
 * button. Each handler makes its own Random, starts its sound through a helper, then overwrites
 * the shared roll fields and writes the results to the screen. Each helper owns one MediaPlayer
 * field (mp1 for attack, mp2 for BL, mp3 for GL), so clips from different buttons can overlap.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.Media;
using Android.Util;
using Android.Text;
using Android.Animation;

namespace ObteNia.Droid
{
    /// <summary>
    /// Listing ScreenSize and Orientation means Android does not destroy and recreate the activity
    /// on rotation, so the shown results and the player fields are kept.
    /// </summary>
    [Activity(Label = "TELMETEC Dice", Icon = "@drawable/cannon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Roll fields hold only the latest roll; each click overwrites them and reads them back in
        /// the same handler.
        /// </summary>
        private int attackDice1;
        private int attackDice2;
        private int totalAttack;
        private int stragglerDice;
        private int moralDice1;
        private int moralDice2;
        private int totalMoral;
        private int roundingDice;
        private string roundDirection;
        private string leaderResult;
        private string glResult;
        private int leaderDice1;
        private int leaderDice2;
        private int totalLeader;
        private int blDice1;
        private int blDice2;
        private int totalBL;
        private int gDice;
        private EditText txtAttack;
        private EditText txtRounding;
        private EditText txtRoundingDirection;
        private EditText txtStraggler;
        private EditText txtMoral;
        private EditText txtLeader;
        private EditText txtLeaderResult;
        private ImageView imgLowAmmo;
        private EditText txtbl;
        private EditText txtgl;
        private EditText txtglresult;
        /// <summary>
        /// A player is released and replaced each time its own button is pressed again, which stops
        /// that button's earlier clip.
        /// </summary>
        MediaPlayer mp1;
        MediaPlayer mp2;
        MediaPlayer mp3;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before any FindViewById call, or the lookups find no views.
            SetContentView(Resource.Layout.activity_main);
            Button btnAttack = FindViewById<Button>(Resource.Id.btnAttack);
            Button btnBL = FindViewById<Button>(Resource.Id.btnBL);
            Button btnGL = FindViewById<Button>(Resource.Id.btnGL);
            txtAttack = FindViewById<EditText>(Resource.Id.txtAttack);
            txtRounding = FindViewById<EditText>(Resource.Id.txtRounding);
            txtRoundingDirection = FindViewById<EditText>(Resource.Id.txtRoundingDirection);
            txtStraggler = FindViewById<EditText>(Resource.Id.txtStraggler);
            txtMoral = FindViewById<EditText>(Resource.Id.txtMoral);
            txtLeader = FindViewById<EditText>(Resource.Id.txtLeader);
            txtLeaderResult = FindViewById<EditText>(Resource.Id.txtLeaderResult);
            imgLowAmmo = FindViewById<ImageView>(Resource.Id.imgLowAmmo);
            // The low-ammo image stays hidden until an attack roll totals 11 or more.
            imgLowAmmo.Visibility = ViewStates.Invisible;
            //build up screen
            //create attack button, if user presses, call the btn event
            btnAttack.Click += Btn_Attack_Click;
            btnBL.Click += Btn_BL_Click;
            btnGL.Click += Btn_GL_Click;
            txtbl = FindViewById<EditText>(Resource.Id.txtbl);
            txtgl = FindViewById<EditText>(Resource.Id.txtgl);
            txtglresult = FindViewById<EditText>(Resource.Id.txtglresult);

        }

        /// <summary>
        /// Rolls 2d6 for attack, one die for rounding, one for stragglers, two dice read as a
        /// two-digit number for the morale test, and 2d6 for the leader result.
        /// </summary>
        private void Btn_Attack_Click(Object sender, EventArgs e)
        {
            Random rnd = new Random();
            imgLowAmmo.Visibility = ViewStates.Invisible;
            //play some cannon sounds
            RandomAttackSound();
            // Next's upper bound is exclusive, so each die is 1 to 6.
            attackDice1 = rnd.Next(1, 7);
            attackDice2 = rnd.Next(1, 7);
            totalAttack = attackDice1 + attackDice2;
            txtAttack.Text = totalAttack.ToString();

            // roundingdice, Straggler, moral test, Leader wound
            if (totalAttack >= 11)
            {
                // Only 11 (5+6) or 12 (6+6) reach this, 3 of 36 outcomes.
                imgLowAmmo.Visibility = ViewStates.Visible;
            }
            //Rounding up or down
            roundingDice = rnd.Next(1, 7);
            txtRounding.Text = roundingDice.ToString();
            // A roll of 1–3 rounds down and 4–6 rounds up, an even split.
            if (roundingDice <= 3)
            {
                roundDirection = "⇓";
            }
            else
            {
                roundDirection = "⇑";
            }
            txtRoundingDirection.Text = roundDirection;

            //Stragglers begin firing

            stragglerDice = rnd.Next(1, 7);
            txtStraggler.Text = stragglerDice.ToString();

            //Moral Test           
            moralDice1 = rnd.Next(1, 7);
            moralDice2 = rnd.Next(1, 7);
            // The dice are joined as digits, not added: 3 and 5 give 35, not 8, so the result runs
            // from 11 to 66 and each digit is 1–6.
            totalMoral = Int32.Parse(moralDice1.ToString() + moralDice2.ToString());
            txtMoral.Text = totalMoral.ToString();

            //Leader wound
            leaderDice1 = rnd.Next(1, 7);
            leaderDice2 = rnd.Next(1, 7);
            totalLeader = leaderDice1 + leaderDice2;
            // A total of 2 needs both dice at 1 (1 in 36). Totals of 3 to 10 give no effect, and
            // 11 or 12 give a wound.
            if (totalLeader <= 2)
            {
                leaderResult = "Killed!";
            }
            else if (totalLeader >= 3 & totalLeader <= 10)
            {
                leaderResult = "No Effect";
            }
            else
            {
                leaderResult = "Wounded!";
            }
            txtLeader.Text = totalLeader.ToString();
            txtLeaderResult.Text = leaderResult;
       }

        /// <summary>
        /// Frees the previous attack player before making a new one, so its clip stops and its
        /// native resources are let go. Next(1, 4) gives 1 to 3, picking one of three clips.
        /// </summary>
        private void RandomAttackSound()
        {
            Random rndMedia = new Random();

            if (mp1 != null)
            {
                mp1.Reset();
                mp1.Release();
                mp1 = null;
            }
            int Result = rndMedia.Next(1, 4);
            if (Result == 1)
            {
                mp1 = MediaPlayer.Create(this, Resource.Raw.fallowfield);
            }
            else if (Result == 2)
            {
                mp1 = MediaPlayer.Create(this, Resource.Raw.fallowfield2);
            }
            else
            {
                mp1 = MediaPlayer.Create(this, Resource.Raw.fallowfield3);
            }
            // MediaPlayer.Create returns a player that is already prepared, so Start can follow at
            // once.
            mp1.Start();
        }


        /// <summary>
        /// Rolls two dice and shows them as a two-digit value, the same way as the morale test.
        /// </summary>
        private void Btn_BL_Click(Object sender, EventArgs e)
        {
            Random rnd = new Random();
            RandomDiceSound();
            blDice1 = rnd.Next(1, 7);
            blDice2 = rnd.Next(1, 7);
            // 6 then 2 shows as 62; the tens digit always comes from the first die.
            totalBL = Int32.Parse(blDice1.ToString() + blDice2.ToString());
            txtbl.Text = totalBL.ToString();
        }
        private void RandomDiceSound()
        {
            Random rndMedia = new Random();

            if (mp2 != null)
            {
                mp2.Reset();
                mp2.Release();
                mp2 = null;
            }
            // Next(1, 5) gives 1 to 4, one value for each of the four dice-tray clips.
            int Result = rndMedia.Next(1, 5);
            if (Result == 1)
            {
                mp2 = MediaPlayer.Create(this, Resource.Raw.dicetray);
            }
            else if (Result == 2)
            {
                mp2 = MediaPlayer.Create(this, Resource.Raw.dicetray1);
            }
            else if (Result == 3)
            {
                mp2 = MediaPlayer.Create(this, Resource.Raw.dicetray2);

            }
            else
            {
                mp2 = MediaPlayer.Create(this, Resource.Raw.dicetray3);
            }
            mp2.Start();
        }

        /// <summary>
        /// Rolls one die and maps it to a gun count: 1–2 give 0, 3–4 give 1, 5 gives 2 and 6 gives
        /// 3.
        /// </summary>
        private void Btn_GL_Click(Object sender, EventArgs e)
        {
            Random rnd = new Random();
            RandomDiceSoundGL();
            gDice = rnd.Next(1, 7);
            if (gDice <= 2)
            {
                glResult = "0 Guns";
            }
            else if (gDice >= 3 & gDice <= 4)
            {
                glResult = "1 Gun";
            }
            else if (gDice == 5)
            {
                glResult = "2 Guns";
            }
            else
            {
                glResult = "3 Guns";
            }
            txtgl.Text = gDice.ToString();
            txtglresult.Text = glResult;
        }
        /// <summary>
        /// Chooses from the same four clips as RandomDiceSound but uses mp3, so a GL roll does not
        /// cut off a BL sound still playing.
        /// </summary>
        private void RandomDiceSoundGL()
        {
            Random rndMedia = new Random();

            if (mp3 != null)
            {
                mp3.Reset();
                mp3.Release();
                mp3 = null;
            }
            int Result = rndMedia.Next(1, 5);
            if (Result == 1)
            {
                mp3 = MediaPlayer.Create(this, Resource.Raw.dicetray);
            }
            else if (Result == 2)
            {
                mp3 = MediaPlayer.Create(this, Resource.Raw.dicetray1);
            }
            else if (Result == 3)
            {
                mp3 = MediaPlayer.Create(this, Resource.Raw.dicetray2);

            }
            else
            {
                mp3 = MediaPlayer.Create(this, Resource.Raw.dicetray3);
            }
            mp3.Start();
        }
    }
}
