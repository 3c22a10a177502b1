/*
 * Shows a row of forty toggle buttons and mirrors their state in value, a forty-character string
 * of '0' and '1' where index i belongs to DrinkButton(i+1). Both click handlers get that index
 * from the button's name and treat a button as unselected when its Background is the
 * Brushes.LightGray instance. A toggle recolors the button and rewrites the matching characters.
 * firstClick selects a block of five buttons at once, while regularClick toggles only one, and the
 * main window reads value directly when sending.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace makeDrink
{
    /// <summary>
    /// Interaction logic for drinkCommands.xaml
    /// </summary>
    public partial class drinkCommands : UserControl
    {
        /// <summary>
        /// Starts with all forty positions '0'; each click replaces it with a new string built from
        /// the old one.
        /// </summary>
        public String value = "0000000000000000000000000000000000000000";
        public drinkCommands()
        {
            InitializeComponent();
        }
        private void firstClick(object sender, RoutedEventArgs e)
        {
            StringBuilder sb = new StringBuilder(value);
            // The digits after the 11-character prefix "DrinkButton" give the button number, so
            // "DrinkButton12" yields 12 and, after the decrement below, index 11; a name without a
            // numeric suffix makes int.Parse throw.
            int num = int.Parse((sender as Button).Name.Substring("DrinkButton".Length));
            num--;
            // Only a button whose Background is exactly the shared Brushes.LightGray object counts
            // as unselected; any other brush takes the else branch.
            if ((sender as Button).Background == Brushes.LightGray)
            {
                // Only the first button of each group of five (1, 6, 11, ..., 36) has a case; for
                // another name no button is recolored, though the five characters below are still
                // set.
                switch ((sender as Button).Name)
                {
                    case "DrinkButton1":
                        {
                            DrinkButton1.Background = Brushes.Red;
                            DrinkButton2.Background = Brushes.Red;
                            DrinkButton3.Background = Brushes.Red;
                            DrinkButton4.Background = Brushes.Red;
                            DrinkButton5.Background = Brushes.Red;
                            break;
                        }
                    case "DrinkButton6":
                        {
                            DrinkButton6.Background = Brushes.Red;
                            DrinkButton7.Background = Brushes.Red;
                            DrinkButton8.Background = Brushes.Red;
                            DrinkButton9.Background = Brushes.Red;
                            DrinkButton10.Background = Brushes.Red;
                            break;
                        }
                    case "DrinkButton11":
                        {
                            DrinkButton11.Background = Brushes.Red;
                            DrinkButton12.Background = Brushes.Red;
                            DrinkButton13.Background = Brushes.Red;
                            DrinkButton14.Background = Brushes.Red;
                            DrinkButton15.Background = Brushes.Red;
                            break;
                        }
                    case "DrinkButton16":
                        {
                            DrinkButton16.Background = Brushes.Red;
                            DrinkButton17.Background = Brushes.Red;
                            DrinkButton18.Background = Brushes.Red;
                            DrinkButton19.Background = Brushes.Red;
                            DrinkButton20.Background = Brushes.Red;
                            break;
                        }
                    case "DrinkButton21":
                        {
                            DrinkButton21.Background = Brushes.Red;
                            DrinkButton22.Background = Brushes.Red;
                            DrinkButton23.Background = Brushes.Red;
                            DrinkButton24.Background = Brushes.Red;
                            DrinkButton25.Background = Brushes.Red;
                            break;
                        }
                    case "DrinkButton26":
                        {
                            DrinkButton26.Background = Brushes.Red;
                            DrinkButton27.Background = Brushes.Red;
                            DrinkButton28.Background = Brushes.Red;
                            DrinkButton29.Background = Brushes.Red;
                            DrinkButton30.Background = Brushes.Red;
                            break;
                        }
                    case "DrinkButton31":
                        {
                            DrinkButton31.Background = Brushes.Red;
                            DrinkButton32.Background = Brushes.Red;
                            DrinkButton33.Background = Brushes.Red;
                            DrinkButton34.Background = Brushes.Red;
                            DrinkButton35.Background = Brushes.Red;
                            break;
                        }
                    case "DrinkButton36":
                        {
                            DrinkButton36.Background = Brushes.Red;
                            DrinkButton37.Background = Brushes.Red;
                            DrinkButton38.Background = Brushes.Red;
                            DrinkButton39.Background = Brushes.Red;
                            DrinkButton40.Background = Brushes.Red;
                            break;
                        }
                }
                // Sets five consecutive characters starting at the clicked button's index; for
                // DrinkButton6, num starts at 5 and indices 5 through 9 become '1'. A button
                // number above 36 would run past index 39 and throw.
                sb[num] = '1'; num++;
                sb[num] = '1'; num++;
                sb[num] = '1'; num++;
                sb[num] = '1'; num++;
                sb[num] = '1'; 
            }
            else
            {
                // Deselecting clears only the clicked button's character and color; the other four
                // in its group stay as they were.
                sb[num] = '0';
                (sender as Button).Background = Brushes.LightGray;
            }
            value = sb.ToString();
        }
        private void regularClick(object sender, RoutedEventArgs e)
        {
            StringBuilder sb = new StringBuilder(value);
            int num = int.Parse((sender as Button).Name.Substring("DrinkButton".Length));
            num--;
            // Same index rule as in firstClick: DrinkButton7 maps to index 6, which becomes '1'
            // when the button turns red and '0' when it returns to light gray.
            if ((sender as Button).Background == Brushes.LightGray)
            {
                (sender as Button).Background = Brushes.Red;
                sb[num] = '1';
            }
            else
            {
                sb[num] = '0';
                (sender as Button).Background = Brushes.LightGray;
            }
            value = sb.ToString();
        }
    }
}
