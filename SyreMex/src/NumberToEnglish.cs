/*
 * Splits the whole part of an amount into crores, lakhs, thousands, hundreds and a remainder below
 * a hundred. Each group that is present is written in words, followed by its unit word.
 */
using System;

namespace SyreMex
{
    /// <summary>
    /// Writes the whole amount in English words in Indian units (Thousand, Lakh, Crore), each word
    /// followed by one space, since the receipts append "Rupees." or "Rs/-".
    /// </summary>
    public class NumberToEnglish
    {
        private static readonly string[] ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        public string changeNumericToWords(double numb)
        {
            // The sign and any fraction are dropped, so -12.75 gives "Twelve ".
            long number = (long)Math.Floor(Math.Abs(numb));
            if (number == 0)
            {
                return "Zero ";
            }
            string words = "";
            if (number >= 10000000)
            {
                // The crore count can itself exceed 99, so it is written by recursion and may
                // contain Lakh or Thousand.
                words += changeNumericToWords(number / 10000000) + "Crore ";
                number %= 10000000;
            }
            if (number >= 100000)
            {
                // Once the crores are removed the rest is below 10000000, so the lakh count is
                // below 100; the same holds for thousands. For 12345678 this gives One Crore,
                // Twenty Three Lakh, Forty Five Thousand, Six Hundred, Seventy Eight.
                words += BelowHundred(number / 100000) + "Lakh ";
                number %= 100000;
            }
            if (number >= 1000)
            {
                words += BelowHundred(number / 1000) + "Thousand ";
                number %= 1000;
            }
            if (number >= 100)
            {
                words += ones[number / 100] + " Hundred ";
                number %= 100;
            }
            return words + BelowHundred(number);
        }

        private static string BelowHundred(long number)
        {
            if (number == 0)
            {
                return "";
            }
            if (number < 20)
            {
                return ones[number] + " ";
            }
            return tens[number / 10] + " " + (number % 10 > 0 ? ones[number % 10] + " " : "");
        }
    }
}
