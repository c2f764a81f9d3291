/*
 * Holds static checks on text that MainWindow runs before it parses any input. isNumbers accepts
 * only unsigned plain decimals with at least one nonzero digit; ispercentage and isyear then check
 * ranges.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace BondYieldCalc
{
   internal class isNumber
    {
        public isNumber()
        {}
        ~isNumber()
        {}

        public  static bool isNumbers(string strNumber)
        {
            // Digits only with at least one nonzero digit, so "0" fails and "007" passes.
            Regex positiveIntegerRegex = new Regex("^[0-9]*[1-9][0-9]*$");   //wheher input the integer
            // Accepts "0.5" and "1.0" but rejects ".5", "1." and "0.0", because a nonzero digit is
            // required and the first alternative needs a digit before the dot.
            Regex positiveRealRegex = new Regex("^(([0-9]+\\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\\.[0-9]+)|([0-9]*[1-9][0-9]*))$");  //whether input the real value
            return (positiveIntegerRegex.IsMatch(strNumber)  || positiveRealRegex.IsMatch(strNumber));
        }

        public static bool ispercentage(string str)   // whether input the correct percentage values
        {
            // Throws on non-numeric text, so callers run isNumbers first.
            double percentage = double.Parse(str, CultureInfo.InvariantCulture);
            if ((percentage < 100) && (percentage > 0))
            {
                return true;
            }
            return false;
        }

        public static bool isEmpty(string str)   // whether input is empty
        {
            // Only the exact empty string counts; whitespace does not.
            if (str == "")
            {
                return true;
            }
            return false;
        }

        public static bool isyear(string str)  // wether input correct years
        {
            int year;
            if (!int.TryParse(str, out year))
            {
                return false;
            }
            if ((year > 0) && (year <= 100))
            {
                return true;
            }
            return false;
        }

        public static bool IsInt(string str)
        {
            if (str == String.Empty) return false;
            try
            {
                // Any conversion failure, including overflow, lands in the catch and returns
                // false.
                Convert.ToInt32(str);
                return true;
            }
            catch
            {

                return false;
            }
        }
 
        
     }
   
}
