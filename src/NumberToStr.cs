/*
 * Spells a whole number in words in one of three languages chosen by nLang, which indexes the
 * first dimension of every word table: 0 is English, 1 and 2 are the two Cyrillic sets. Convert
 * splits the value into three-digit groups from the lowest. It spells each group from the
 * hundreds, tens-or-teens and units tables, then adds the thousand, million or billion word with
 * an ending chosen by the group's last digits. Each group is put in front of the text built so
 * far.
 */
using System;

namespace LordaLia.FenveTro
{
    public static class NumberToStr
    {
        static string[,] d0 ={
                        {"zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine"},
                        {"ноль", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять"},                                 
                        {"ноль", "один", "два", "три", "чотири", "п'ять", "шiсть", "сiм", "вiсiм", "дев'ять"}
                       };
	
        /// <summary>
        /// Indexed [language, gender, digit]: the Cyrillic rows hold masculine and feminine forms
        /// of one and two. Index 0 is never read, since a zero units digit is not spelled.
        /// </summary>
        static string[,,] d12 = {   
                                {{null, "one", "two"}, 
                                 {null, "one", "two"}
                                },                                       
                                {{null, "один", "два"}, 
                                 {null, "одна", "две"}
                                },
                                {{null, "один", "два"}, 
                                 {null, "одна", "двi"}
                                }
                                };
        static string[,] d10 = {{"ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen"},
                                {"десять", "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать"},
                                {"десять", "одинадцять", "дванадцять", "тринадцять", "чотирнадцять", "п'ятнадцять", "шiстнадцять", "сiмнадцять", "вiсімнадцять", "дев'ятнадцять"}
                               };

        static string[,] d20 = {{null, null, "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety"},
                                {null, null, "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят", "восемьдесят", "девяносто"},
                                {null, null, "двадцять", "тридцять", "сорок", "п'ятдесят", "шiстдесят", "сiмдесят", "вiсiмдесят", "дев'яносто"}
                               };

        static string[,] d100 ={{null, "hundred", "two hundred", "three hundred", "four hundred", "five hundred", "six hundred", "seven hundred", "eight hundred", "nine hundred"},
                                {null, "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот", "восемьсот", "девятьсот"},
                                {null, "сто", "двiстi", "триста", "чотириста", "п'ятсот", "шiстсот", "сiмсот", "вiсiмсот", "дев'ятсот"}
                               };
        static string[] sign ={ "minus ", "минус ", "мінус " };
        static string[] d1000 ={"thousand", "тысяч", "тисяч"};
        static string[] d1000_short = { "th", "тыс.", "тис." };
        static string[,] d1000_pstfx = {{ "", "", "" },
                                        {"а", "и", ""},
                                        {"а", "i", ""}
                                       };
        /// <summary>
        /// Maps a last digit to an ending column: 1 gives 0, 2 to 4 give 1, and 0 and 5 to 9 give
        /// 2. Convert passes 0 for 11 to 19, so teens also get column 2.
        /// </summary>
        static int[] n2pstfx = { 2, 0, 1, 1, 1, 2, 2, 2, 2, 2 };
        static string[] d10_6 = { "million", "миллион", "мiльйон" };
        static string[] d10_6_short = { "mln", "млн", "млн" };
        static string[,] d10_6_pstfx ={ { "", "s", "s" },
                                        {"а", "и", ""},
                                        {"а", "i", ""}
                                      };
        static string[] d10_9 = { "billion", "миллиард", "мiл'ярд" };
        static string[] d10_9_short = { "bln", "млрд", "млрд" };
        static string[,] d10_69_pstfx ={ { "", "s", "s" },
                                        {"", "а", "ов"},
                                        {"", "а", "iв"}
                                      };

        /// <summary>
        /// Only the four lowest groups are read, which spells magnitudes up to 999 999 999 999.
        /// Nonzero results end with a space, while zero returns the bare zero word.
        /// </summary>
        public static string Convert(long money, int nLang, int nGen = 0, bool nShortMode = false)
        {
            string tmp = "", str = "";
            if (money == 0) return d0[nLang, 0];

            string sign_text = "";
            if (money < 0)
            {
                sign_text = sign[nLang];
                money *= -1;
            }

            for (int i = 0; i < 4; i++)
            {
                tmp = "";
                int n = (int)(money % 1000);
                money /= 1000;

                // Gender for the one/two forms: the units group uses nGen (nonzero means
                // feminine), the thousands group is always feminine, and the million and billion
                // groups are masculine.
                int _nGen = System.Convert.ToInt16(i == 0 ? nGen != 0 : i == 1);
                if (n / 100 != 0) tmp += d100[nLang, n / 100] + " ";
                if (n % 100 > 9)
                    if (n % 100 >= 20) tmp += d20[nLang, n % 100 / 10] + " ";
                    else tmp += d10[nLang, n % 10] + " ";
                // The units digit is skipped for 11 to 19, whose whole word already came from d10.
                if ((n % 10 != 0) && (n % 100 / 10 != 1))
                    if (n % 10 > 2) tmp += d0[nLang, n % 10] + " ";
                    else tmp += d12[nLang, _nGen, n % 10] + " ";
                if ((n != 0) && (i != 0))
                {
                    if (!nShortMode)
                        tmp += (i == 2 ? d10_6[nLang] : (i == 1 ? d1000[nLang] : d10_9[nLang]));
                    else
                        tmp += (i == 2 ? d10_6_short[nLang] : (i == 1 ? d1000_short[nLang] : d10_9_short[nLang]));
                    // For Convert(2021, 1), group 0 gives "двадцать один ". Group 1 (n=2) gives
                    // the feminine "две " plus "тысяч" with ending column n2pstfx[2]=1, which is
                    // "и". The result is "две тысячи двадцать один ". Short mode uses the
                    // abbreviation and adds no ending.
                    if (!nShortMode) tmp += (i == 1 ? d1000_pstfx[nLang, n2pstfx[n % 100 / 10 == 1 ? 0 : n % 10]]
                                                    : (d10_69_pstfx[nLang, n2pstfx[n % 100 / 10 == 1 ? 0 : n % 10]]));
                    tmp += " ";
                }

                tmp += str;
                str = tmp;
            }
            return sign_text + str;
        }
    }
}
