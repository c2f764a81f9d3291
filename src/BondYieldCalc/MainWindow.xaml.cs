/*
 * Runs a bond calculator window with two modes picked by radio buttons: price mode takes a yield
 * to maturity and computes the bond's current price, and yield mode takes a current price and
 * computes the yield. Switching modes clears every box and enables only the input that the chosen
 * mode needs. The Calc button first runs IsInputValuesValid, which stops at the first bad field,
 * and only then calls calculating, which parses the text and passes it to the static methods of
 * calculate. Percent inputs are divided by 100 before the calculation, and a yield result is
 * multiplied back by 100.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;


namespace BondYieldCalc
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Starts in price mode, so IsInputValuesValid and calculating, which both branch on
            // this button's state, take the price branch until the user switches.
            this.radioButton_CurBondPrice.IsChecked = true;
        }

        private void ClearInputandResultFields()
        {
            textBox_CouponRate.Clear();
            textBox_YearToMaturity.Clear();
            textBox_BondParValue.Clear();
            textBox_YieldToMaturity.Clear();
            textBox_CurrentBondPrice.Clear();
            textBox_Result.Clear();
        }

        /// <summary>
        /// Picks the mode from the sender's Name; any name other than the two radio buttons still
        /// clears the fields but leaves the enabled states and labels unchanged.
        /// </summary>
        private void Mode_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ClearInputandResultFields();
       
            var selectedItem = sender as RadioButton;

            switch (selectedItem.Name)
            {
                case "radioButton_CurBondPrice":
                    textBox_YieldToMaturity.IsEnabled = true;
                    textBox_CurrentBondPrice.IsEnabled = false;
                    textBlock_ResultType.Text = "Current Bond Price $";
                    textBlock_Unit.Text = "";
                    break;
                case "radioButton_YTM":
                    textBox_YieldToMaturity.IsEnabled = false;
                    textBox_CurrentBondPrice.IsEnabled = true;
                    textBlock_ResultType.Text = "Yield to Maturity";
                    textBlock_Unit.Text = "%";
                    break;
                default:
                    break;
            }
        }
  
        /// <summary>
        /// Resets the window for price mode: the yield box stays editable as an input, and the
        /// price box is disabled because the result replaces it.
        /// </summary>
        private void radioButton_CurBondPrice_Checked(object sender, RoutedEventArgs e)
        {
            textBox_CouponRate.Clear();
            textBox_YearToMaturity.Clear();
            textBox_BondParValue.Clear();
            textBox_YieldToMaturity.Clear();
            textBox_CurrentBondPrice.Clear();
            textBox_Result.Clear();
            textBox_CouponRate.IsEnabled = true;
            textBox_YearToMaturity.IsEnabled = true;
            textBox_BondParValue.IsEnabled = true;
            textBox_YieldToMaturity.IsEnabled = true;
            textBox_CurrentBondPrice.IsEnabled = false;
            textBlock_ResultType.Text = "Current Bond Price $";
            textBlock_Unit.Text = "";
        }

        /// <summary>
        /// Mirror of the price-mode handler: the price box becomes the input and the yield box is
        /// disabled.
        /// </summary>
        private void radioButton_YTM_Checked(object sender, RoutedEventArgs e)
        {
            textBox_CouponRate.Clear();
            textBox_YearToMaturity.Clear();
            textBox_BondParValue.Clear();
            textBox_YieldToMaturity.Clear();
            textBox_CurrentBondPrice.Clear();
            textBox_Result.Clear();
            textBox_CouponRate.IsEnabled = true;
            textBox_YearToMaturity.IsEnabled = true;
            textBox_BondParValue.IsEnabled = true;
            textBox_YieldToMaturity.IsEnabled = false;
            textBox_CurrentBondPrice.IsEnabled = true;
            textBlock_ResultType.Text = "Yield to Maturity";
            textBlock_Unit.Text = "%";
        }

        /// <summary>
        /// Checks fields in a fixed order and returns false with a message for the first failure
        /// only, so later fields are not checked until earlier ones pass.
        /// </summary>
        private bool IsInputValuesValid(out string sError)
        {
            sError = "";
            
            if ((textBox_CouponRate.Text.Length == 0) || (!isNumber.isNumbers(textBox_CouponRate.Text)))
            {
                sError = string.Format("Please Input valid CouponRate value");
                return false;
            }

            // Must come after the isNumbers check because ispercentage calls double.Parse, which
            // throws on text that is not a number; the range is exclusive, so "100" is rejected
            // here.
            if (!isNumber.ispercentage(textBox_CouponRate.Text))
            {
                sError = string.Format("CouponRate value shall be between 0 and 100!");
                return false;
            }

            // isNumbers accepts decimals such as "5.5", but isyear uses int.TryParse, so only
            // whole years from 1 to 100 pass.
            if ((textBox_YearToMaturity.Text.Length == 0) || (!isNumber.isNumbers(textBox_YearToMaturity.Text)) || (!isNumber.isyear(textBox_YearToMaturity.Text)))
            {
                sError = string.Format("Please Input valid YearToMaturity value");
                return false;
            }

            if ((textBox_BondParValue.Text.Length == 0) || (!isNumber.isNumbers(textBox_BondParValue.Text)))
            {
                sError = string.Format("Please Input valid BondParValue value");
                return false;
            }

            // IsChecked is a nullable bool, so a null state falls to the else branch and validates
            // the yield input as in price mode.
            if (this.radioButton_CurBondPrice.IsChecked == false)
            {
                if ((textBox_CurrentBondPrice.Text.Length == 0) || (!isNumber.isNumbers(textBox_CurrentBondPrice.Text)))
                {
                    sError = string.Format("Please Input valid CurrentBondPrice value");
                    return false;
                }
            }
            else
            {
                if ((textBox_YieldToMaturity.Text.Length == 0) || (!isNumber.isNumbers(textBox_YieldToMaturity.Text)))
                {
                    sError = string.Format("Please Input valid YieldToMaturity value");
                    return false;
                }

                if (!isNumber.ispercentage(textBox_YieldToMaturity.Text))
                {
                    sError = string.Format("YieldToMaturity value shall be between 0 and 100!");
                    return false;
                }
            }

                return true;
        }

       private void calculating()
        {
            // The coupon is entered as a percent and turned into a fraction, e.g. "5" becomes
            // 0.05.
            double couponRate  = double.Parse(textBox_CouponRate.Text, CultureInfo.InvariantCulture) / 100 ;
            // Parsed without InvariantCulture, unlike the other fields; validation has already
            // limited this text to an integer from 1 to 100.
            int yearToMaturity = int.Parse(textBox_YearToMaturity.Text);
            double bondParValue = double.Parse(textBox_BondParValue.Text, CultureInfo.InvariantCulture);
            double yieldToMaturity, curBondPrice;

             if (this.radioButton_CurBondPrice.IsChecked == true)
             {
                 yieldToMaturity = double.Parse(textBox_YieldToMaturity.Text, CultureInfo.InvariantCulture) / 100 ;
                 curBondPrice = calculate.CalcPrice(couponRate, yearToMaturity, bondParValue, yieldToMaturity);
                 // The result is shown with seven decimal places.
                 textBox_Result.Text = curBondPrice.ToString("F7");
             }

             if (this.radioButton_YTM.IsChecked == true)
             {
                 curBondPrice = double.Parse(textBox_CurrentBondPrice.Text, CultureInfo.InvariantCulture);                 
                 // CalcYield_NT returns a fraction, so multiplying by 100 shows it as a percent,
                 // matching how the yield is entered.
                 yieldToMaturity = calculate.CalcYield_NT(couponRate, yearToMaturity, bondParValue, curBondPrice) * 100;
                 textBox_Result.Text = yieldToMaturity.ToString("F7");      
             }            
       }
        
        private void button_Calc_Click(object sender, RoutedEventArgs e)
        {
            string strError;
            // Validation runs first because calculating parses the text with no error handling and
            // would throw on bad input.
            if (IsInputValuesValid(out strError) == true)
            {
                calculating();
            }
            else
                MessageBox.Show(strError, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            
        }
      
        private void button_Clear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputandResultFields();
        }
       
        private void button_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
  
        
    }
}
