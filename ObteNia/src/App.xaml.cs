/*
 * Rolls six-sided dice for attack, morale, leader, blood lust and gun checks, and sets MainPage as
 * the start page. Each method keeps its rolls and totals in instance fields instead of returning
 * them, so a caller reads the fields after the call.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObteNia
{
	public partial class App : Application
	{
        int attackDice1;
        int attackDice2;
        int roundingDice;
        int stragglerDice;
        int moralDice1;
        int moralDice2;
        int totalMoral;
        int totalAttack;
        int leaderDice1;
        int leaderDice2;
        int totalLeader;
        int blDice1;
        int blDice2;
        int totalBL;
        int gDice;
        string roundDirection;
        string leaderResult;

        public void Attack()
        {
            Random rng = new Random();

            // The upper bound of Next is exclusive, so every die here gives 1 to 6.
            attackDice1 = rng.Next(1, 7);
            attackDice2 = rng.Next(1, 7);

            roundingDice = rng.Next(1, 7);
            stragglerDice = rng.Next(1, 7);

            moralDice1 = rng.Next(1, 7);
            moralDice2 = rng.Next(1, 7);

            leaderDice1 = rng.Next(1, 7);
            leaderDice2 = rng.Next(1, 7);

            // The two dice are added, so the total runs from 2 to 12.
            totalAttack = attackDice1 + attackDice2;

            totalLeader = leaderDice1 + leaderDice2;
            

            // The two dice are joined as digits, not added: 3 then 5 gives 35, so the result runs
            // from 11 to 66.
            totalMoral = int.Parse(moralDice1.ToString() + moralDice2.ToString());

        }
        public void BloodLust()
        {
            Random rng = new Random();

            blDice1 = rng.Next(1, 7);
            blDice2 = rng.Next(1, 7);

            // The digits are joined the same way as the morale dice: 6 then 2 gives 62.
            totalBL = int.Parse(blDice1.ToString() + blDice2.ToString());
        }

        public void GunPoints()
        {
            Random rng = new Random();

            gDice = rng.Next(1, 7);
        }


        public App ()
		{
			InitializeComponent();

			MainPage = new MainPage();
		}

		protected override void OnStart ()
		{
			// Handle when your app starts
		}

		protected override void OnSleep ()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume ()
		{
			// Handle when your app resumes
		}
	}
}
