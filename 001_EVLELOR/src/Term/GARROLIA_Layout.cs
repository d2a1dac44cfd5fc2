namespace EVLELOR
{
    /// <summary>
    /// A keyboard layout of the terminal's on-screen keyboard, stored as a SYSCHARS row of PRG_PARAMS (PAR_NUM
    /// 2001-2015, PROP2) in the form "Name-(UPPER,...)-(lower,...)": the name, then the upper-case and the
    /// lower-case keys, comma separated. ACT_SYSCHARS names the layout in use.
    /// </summary>
    public class GARROLIA_Layout
    {
        public int ParNum { get; set; }
        public string Name { get; set; }
        public string Chars { get; set; }

        public GARROLIA_Layout(int ParNum, string Chars) : this(ParNum, GetLayoutName(Chars), Chars)
        {
        }

        public GARROLIA_Layout(int ParNum, string Name, string Chars)
        {
            this.ParNum = ParNum;
            this.Name = Name;
            this.Chars = Chars;
        }

        /// <summary>The name part of a layout string ("English-(Q,...)-(q,...)" gives "English").</summary>
        public static string GetLayoutName(string Chars)
        {
            if (string.IsNullOrEmpty(Chars)) return "";
            int i = Chars.IndexOf('-');
            return i < 0 ? Chars : Chars.Substring(0, i);
        }

        private static string Make(string name, string upper)
        {
            string lower = upper.ToLowerInvariant();
            return name + "-(" + string.Join(",", Split(upper)) + ")-(" + string.Join(",", Split(lower)) + ")";
        }

        private static string[] Split(string s)
        {
            string[] r = new string[s.Length];
            for (int i = 0; i < s.Length; i++) r[i] = s[i].ToString();
            return r;
        }

        public static readonly string EnglishChars = Make("English", "QWERTYUIOPASDFGHJKLZXCVBNM");
        public static readonly string HungarianChars = Make("Hungarian", "QWERTZUIOPŐÚASDFGHJKLÉÁŰYXCVBNMÖÜÓÍ");
        public static readonly string SwedishChars = Make("Swedish", "QWERTYUIOPÅASDFGHJKLÖÄZXCVBNM");
        public static readonly string GermanChars = Make("German", "QWERTZUIOPÜASDFGHJKLÖÄYXCVBNM");
        public static readonly string PolishChars = Make("Polish", "QWERTYUIOPASDFGHJKLZXCVBNMĄĆĘŁŃÓŚŹŻ");
        public static readonly string TurkishChars = Make("Turkish", "QWERTYUIOPĞÜASDFGHJKLŞİZXCVBNMÖÇ");
        public static readonly string SerbianChars = Make("Serbian", "QWERTZUIOPŠĐASDFGHJKLČĆŽYXCVBNM");
        public static readonly string RussianChars = Make("Russian", "ЙЦУКЕНГШЩЗХЪФЫВАПРОЛДЖЭЯЧСМИТЬБЮЁ");
        public static readonly string SpanishChars = Make("Spanish", "QWERTYUIOPASDFGHJKLÑZXCVBNMÁÉÍÓÚÜ");
        public static readonly string CroatianChars = Make("Croatian", "QWERTZUIOPŠĐASDFGHJKLČĆŽYXCVBNM");
        public static readonly string RomanianChars = Make("Romanian", "QWERTYUIOPĂÎASDFGHJKLȘȚÂZXCVBNM");
        public static readonly string FrenchChars = Make("French", "AZERTYUIOPQSDFGHJKLMWXCVBNÉÈÀÇÙ");
        public static readonly string CzechChars = Make("Czech", "QWERTZUIOPÚASDFGHJKLŮYXCVBNMĚŠČŘŽÝÁÍÉŤĎŇÓ");
        public static readonly string SlovenianChars = Make("Slovenian", "QWERTZUIOPŠĐASDFGHJKLČĆŽYXCVBNM");
    }
}
