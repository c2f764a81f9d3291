/*
 * Prices a bond with annual coupons and solves for its yield. CalcPrice discounts each coupon and
 * the face value at the given rate. CalcYield_NT uses Newton's method on the discount factor r =
 * 1/(1+yield) until the modelled price matches the given price.
 */
using System;

namespace BondYieldCalc
{
   class calculate
    {
        private double coupon;
        private double face;
        private double rate;
        private double years;
        
        public calculate()
        {
            coupon = 0;
            face = 0;
            rate = 0;
            years = 0;
        }

        ~calculate()
        { }
        /// <summary>
        /// Example: coupon 0.05, 2 years, face 100, rate 0.05 gives 5/1.05 + 5/1.1025 + 100/1.1025
        /// = 100.0, so the price equals par when the coupon equals the yield.
        /// </summary>
        public static  double CalcPrice(double coupon, int years, double face, double rate)
        {
           
                double couponsPresentValue = 0;
                int i;
                double cashflow = coupon * face;
                for (i = 1; i <= years; i++)
                {
                    couponsPresentValue =couponsPresentValue+ cashflow / Math.Pow(1 + rate, i);
                }
                return (couponsPresentValue + face / Math.Pow(1+rate,years));
        }

        public static double CalcYield_NT(double coupon, int years, double face, double price)
        {
            //NewTon Method
            int i;
            int count = 0;
            // Guess for the discount factor; by the final formula it equals a yield of about 9.9%.
            double r0 = 0.91; //Initial Guess
            double cashflow = coupon * face;
            double f,dt;

            do
            {
                count++;
                f =0;
                dt = 0;
                for (i = 1; i <= years; i++)
                {
                    f = f + cashflow * Math.Pow(r0, i);
                }
                f = f + face * Math.Pow(r0, years) - price;


                for (i = years; i > 0; i--)
                {
                    dt = dt + i * cashflow * Math.Pow(r0, i-1);
                }

                dt = dt + years * face * Math.Pow(r0, years-1);

                // Newton step: moves r0 by the price error f divided by its slope dt, then f is
                // recomputed at the new r0 for the loop test.
                r0 = r0 - f / dt;
                f = 0;
                for (i = 1; i <= years; i++)
                {
                    f = f + cashflow * Math.Pow(r0, i);
                }
                f = f  + face * Math.Pow(r0, years) - price;
                
            } while ((Math.Abs(f) > 0.000000000001 * price));

                // Converts the discount factor back to a yield, since r = 1/(1+y) gives y =
                // (1-r)/r.
                return ((1-r0)/r0); //Yield
        }
    }
    

}
