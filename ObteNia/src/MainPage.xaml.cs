/*
 * Clicking attack rolls two dice and writes their sum (2 to 12) to the Text of attackDice. It also
 * writes an independent 1 to 6 roll to the Text of stragglerDice.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObteNia
{
	[DesignTimeVisible(false)]
	public partial class MainPage : ContentPage
	{
        int attackDice1;
        int attackDice2;
        int totalAttack;
    

        public MainPage()
		{
			InitializeComponent();
		}

        private void Attack_Clicked(object sender, EventArgs e)
        {
            Random rng = new Random();

            attackDice1 = rng.Next(1, 7);
            attackDice2 = rng.Next(1, 7);

            totalAttack = attackDice1 + attackDice2;

            attackDice.Text = totalAttack.ToString();

            // The straggler roll is shown at once and is not kept in a field.
            stragglerDice.Text = rng.Next(1, 7).ToString();
         

        }
    }
}
