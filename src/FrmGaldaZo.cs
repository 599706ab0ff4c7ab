using ObsalinBackend;

namespace Obsalin
{
    public partial class FrmGaldaZo : FrmWithCallBack
    {
        private string GetCategoryId(string Category)
        {
            string result = "";
            if (Category == "Residential for Sale") result = "1H";
            else if (Category == "Residential Resale") result = "1";
            else if (Category == global::Module1.SERT("ﵞﵩﵥﴦﴼﵙﵤﵹﵿﵩﵨﵵﵪﵹﴼﵟﵳﵲﵸﵳﵯ", 433323292)) result = "1W";
            else if (Category == "Residential Lease") result = "2";
            else if (Category == global::Module1.SERT("‛\u202C†\u2063⁹\u200B‼\u202D‸‰‵", 1644109913)) result = global::Module1.SERT("⢤⢳⢿⣹⢶⢴⢩⢶⢣⢴⢲⢿⢒⢿⢶⢣⣻⢔⢃⢒⢇⢏⢊⣠⢵⢩⢴⢲⢄⢿⣻⢨⢣⢱⢣⢵⢲⣠⢪⢯⢵⢲⢯⢨⢡⢒⢿⢶⢣⣻⢕⢇⢊⢃⣠⢥⢩⢨⢢⢩⢖⢴⢩⢶⢣⢴⢲⢿⢒⢿⢶⢣⣻⢅⢉⢈⢂⢉⣣⣴⢅⢇⢖⢒", 628566214);
            else if (Category == "Residential Pre-Selling") result = "13";
            else if (Category == "Residential New Project Sale") result = "13A";
            else if (Category == "Residential New Project Lease") result = "13B";
            else if (Category == "Residential Room-Rental") result = "13C";
            else if (Category == "Commercial Resale") result = "14b";
            else if (Category == global::Module1.SERT("⮼⮋⮀⮚⯔⯎⮭⮁⮀⮊⮁", 940256238)) result = "14";
            else if (Category == "Commercial Lease") result = "15";
            else if (Category == "Etc/Others") result = global::Module1.SERT("ﺚﺍﺆﺜﻗﺘﺚﺇﺘﺍﺚﺜﺑﺼﺑﺘﺍﻕﺤﺩﺦﺬﺭﺬﻎﺛﺇﺚﺜﺪﺑﻕﺆﺍﺟﺍﺛﺜﻎﺄﺁﺛﺜﺁﺆﺏﺼﺑﺘﺍﻕﺺﺭﺦﺼﻎﺋﺇﺆﺌﺇﺸﺚﺇﺘﺍﺚﺜﺑﺼﺑﺘﺍﻕﺫﺧﺦﺬﺧﻍﻚﺫﺩﺸﺼ", 764870376);
            else if (Category == global::Module1.SERT("⛬⛛⛐⛊⚄⚞⛻⛆⛛⛝⛋⛊⛗⛈⛛⚞⛽⛑⛐⛚⛑⛍", 2056005310)) result = "15B";
            else if (Category == global::Module1.SERT("⚦⚑⚚⚀⛎⛔⚦⚑⚀⚕⚝⚘", 1982670580)) result = "15C";
            else if (Category == "Commercial New Project Lease") result = "15D";
            else if (Category == "Residential Resale/350k+") result = "16";
            else if (Category == global::Module1.SERT("ㄣㄔㄟㄅㅋㅑㄸㄟㄕ\u3104\u3102ㄅ\u3103ㄘㄐㄝ", 1004024177)) result = "16A";
            else if (Category == "Residential Sale/350k+") result = "16C";
            else if (Category == "Residential Resale/350k+") result = "16B";
            return result;
        }
    }
}
