namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Globalization;
    using System.Threading;
    using Obrotro.Dmc.Resources.Service;
    
    /// <summary>
    /// Helper class for charts
    /// </summary>
    public static class ChartHelper
    {
        /// <summary>
        /// Static variable dark blue
        /// </summary>
        public const string DarkBlue = "0070C0";

        /// <summary>
        /// Static variable sky blue
        /// </summary>
        public const string SkyBlue = "3399FF";

        /// <summary>
        /// Static variable gray
        /// </summary>
        public const string Gray = "606060";

        /// <summary>
        /// Static variable green
        /// </summary>
        public const string Green = "00CC00";
        
        /// <summary>
        /// Used to get YAxix maximum value
        /// </summary>
        /// <param name="primaryYAxisMax">Primary YAxix maximum value</param>
        /// <returns>YAixMax value</returns>
        public static int GetYaxisMax(int primaryYAxisMax)
        {
             // Small maxima snap to fixed ceilings: anything under 10 becomes 10, 10 to 50 becomes
             // 50, and 51 to 99 becomes 100. Zero and negative values also fall into the first
             // branch and become 10.
             if (primaryYAxisMax < 10)
            {
                primaryYAxisMax = 10;
            }
            else if (primaryYAxisMax <= 50)
            {
                primaryYAxisMax = 50;
            }
            else if (primaryYAxisMax < 100)
            {
                primaryYAxisMax = 100;
            }
            else
            {
                // Values of 100 and above round up to the next multiple of 25 that is strictly
                // greater. For 100: 100/5 = 20, and 20 + (5 − 0) = 25, giving 125. For 113: 22 +
                // (5 − 2) = 25, giving 125. For 130: 26 + 4 = 30, giving 150. An exact multiple of
                // 25 still moves up a full step.
                primaryYAxisMax = ((primaryYAxisMax / 5) + (5 - ((primaryYAxisMax / 5) % 5))) * 5;
            }
            
            return primaryYAxisMax;
        }
        
        /// <summary>
        /// Used to get the YAxes major unit
        /// </summary>
        /// <param name="primaryYAxisMax">Primary YAxix maximum value</param>
        /// <returns>Major unit for YAxes</returns>
        public static int GetYaxisMajorUnit(int primaryYAxisMax)
        {
            int yMajorInterval = 1;
            // The bands follow the ceilings from GetYaxisMax. A 10 max gets steps of 2, 50 gets
            // 10, and 100 gets 20, which is five intervals each time.
            if (primaryYAxisMax <= 20)
            {
                yMajorInterval = 2;
            }
            else if (primaryYAxisMax <= 50)
            {
                yMajorInterval = 10;
            }
            else if (primaryYAxisMax <= 100)
            {
                yMajorInterval = 20;
            }
            else
            {
                // Five divisions. A 125 max gets steps of 25, and 150 gets 30.
                yMajorInterval = primaryYAxisMax / 5;
            }
            
            return yMajorInterval;
        }
        
        /// <summary>
        /// Used to get Xaxis interval
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Interval value</returns>
        public static int GetXaxisInterval(DateTime startDate, DateTime endDate)
        {
            int interval = 1;
            TimeSpan difference = endDate - startDate;
            // The cast truncates partial hours, so a span of 23.9 hours counts as 23.
            int dateDifference = (int)difference.TotalHours;
            interval = 2;
            // Spans of 2 hours or less, negative spans included, are caught here. That makes the
            // "> 1" test in the next branch always true.
            if (dateDifference <= 2)
            {
                interval = 5;
            }
            else if (dateDifference > 1 && dateDifference <= 24)
            {
                interval = 1;
            }
            else if (dateDifference > 24 && dateDifference <= 191) 
            {
                interval = 12;
            }
            else if (dateDifference > 191 && dateDifference <= 334)
            {
                interval = 6;
            }
            else if (dateDifference > 334 && dateDifference <= 371)
            {
                interval = 2; 
            }
            else if (dateDifference > 371 && dateDifference < 624)
            {
                interval = 4;
            }
            else if (dateDifference >= 624 && dateDifference < 648)
            {
                interval = 2;
            }
            else if (dateDifference >= 648 && dateDifference <= 4296)
            {
                interval = 7;
            }
            else if (dateDifference > 4296 && dateDifference <= 8640)
            {
                interval = 4;
            }
            else
            {
                interval = 8; // year
            }

            return interval;
        }
        
        /// <summary>
        /// Used to get date format
        /// </summary>
        /// <param name="numberOfHours">Hours</param>
        /// <returns>Date foormat</returns>
        public static string GetDateFormat(int numberOfHours)
        {
            // The bands are exhaustive: 47 or less, 48–191, 192–4296, and over 4296. The final "s"
            // branch can never be reached.
            if (numberOfHours <= 47)
            {
                return "t"; //short time format
            }
            else if (numberOfHours > 47 && numberOfHours <= 191)
            { 
                // The label takes two lines, the culture's short date and then the full weekday
                // name, separated by a newline.
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + "\ndddd"; //short date format with day of the week
            }
            else if (numberOfHours > 191 && numberOfHours <= 4296)
            { 
                // A lone "d" would be read as the short-date standard format. The % prefix makes
                // it the custom day-of-month, so a date on the 9th shows "9".
                return "%d"; // in month
            }
            else if (numberOfHours > 4296)
            {
                return "MMM"; // in format of Mmm
            }
            else
            {
                return "s";
            }
        }
        
        /// <summary>
        /// Used to get the valid string corresponding the enum value
        /// </summary>
        /// <param name="name">Enum value</param>
        /// <returns>Valid string</returns>
        public static string VerifyAndReturnString(string name)
        {
            return string.IsNullOrEmpty(name) ? WebServiceStrings.XDConsoleDao_ExportTrend_NotAvailable : name.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Quotes a CSV field that holds a comma, quote or line break, doubling its quotes.
        /// </summary>
        /// <param name="value">Field text</param>
        /// <returns>The field as it goes into a CSV line</returns>
        public static string CsvField(string value)
        {
            if (value == null || value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
        
        /// <summary>
        /// Used to get formatted date
        /// </summary>
        /// <param name="key">Datetime instance</param>
        /// <param name="numberOfHours">Represents hours</param>
        /// <param name="dateFormat">Represents date format</param>
        /// <param name="isFormattingNeeded">Specify this default value true</param>
        /// <returns>Formatted date</returns>
        public static string GetFormattedDate(DateTime key, int numberOfHours, string dateFormat, bool isFormattingNeeded)
        {
            // Each range branch overrides only some cultures or some ticks. Everything else falls
            // through to the plain dateFormat at the end.
            if (isFormattingNeeded)
            {
                if (numberOfHours > 0 && numberOfHours <= 2)
                {
                    if (IsChineseCulture())
                    {
                        return key.ToString("tth:mm", CultureInfo.CurrentCulture);
                    }
                }
                else if (numberOfHours > 2 && numberOfHours <= 24)
                {
                    if (IsChineseCulture())
                    {
                        string shortTimeformat = "tth:mm";
                        // Only ticks in the first two hours after midnight add the date on a
                        // second line. That marks where one day ends and the next begins on an
                        // intraday axis.
                        if (key.Hour < 2)
                        {
                            return key.ToString(shortTimeformat, CultureInfo.CurrentCulture) + "\n" + key.Date.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture);
                        }
                        
                        return key.ToString(shortTimeformat, CultureInfo.CurrentCulture);
                    }
                    
                    if (key.Hour < 2)
                    {
                        return key.ToShortTimeString() + "\n" + key.Date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture);
                    }
                }
                else if (numberOfHours > 24 && numberOfHours < 696)
                {
                    if (IsChineseCulture())
                    {
                        return key.Date.ToString("yyyy-MM-dd \ndddd", CultureInfo.CurrentCulture);
                    }
                }
                else if (numberOfHours >= 696 && numberOfHours <= 2160)
                {
                    // Only ticks in the first seven days of a month get a day, month and year
                    // label. Other ticks fall through to dateFormat.
                    if (key.Day < 8)
                    {
                        string monthFormat = "MMM";
                        if (IsJapaneseCulture())
                        {
                            monthFormat = "MMMM";
                        }
                        
                        if (IsChineseCulture())
                        {
                            monthFormat = "M月";
                        }
                        
                        // key.Day is concatenated without culture formatting, so it is always
                        // plain digits.
                        return key.Day + "\n" + key.ToString(monthFormat, CultureInfo.CurrentCulture) + " " + key.Year;
                    }
                }
                else if (numberOfHours > 2160 && numberOfHours <= 4296)
                {
                    if (key.Month == 1)
                    {
                        // "yyy" gives at least three digits, so 2024 prints as "2024". Only
                        // January ticks show the year on a second line.
                        return key.ToString("MMM", CultureInfo.CurrentCulture) + "\n" + key.ToString("yyy", CultureInfo.CurrentCulture);
                    }
                }
                else if (numberOfHours > 4296 && numberOfHours <= 8760)
                {
                    string monthFormat = "MMM";
                    if (IsJapaneseCulture())
                    {
                        monthFormat = "MMMM";
                    }
                    
                    if (IsChineseCulture())
                    {
                        monthFormat = "M月";
                    }
                    
                    // January ticks show the year under the month. Every other month shows the
                    // month alone.
                    if (key.Month == 1)
                    {
                        return key.ToString(monthFormat, CultureInfo.CurrentCulture) + "\n" + key.ToString("yyy", CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        return key.ToString(monthFormat, CultureInfo.CurrentCulture);
                    }
                }
            }

            return key.ToString(dateFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Set current culture style
        /// </summary>
        /// <param name="cultureInfo">Represents culture details</param>
        /// <returns>Culture information instance</returns>
        public static CultureInfo SetCurrentCulture(CultureInfo cultureInfo)
        {
            // The previous culture is returned so the caller can restore it. Both CurrentCulture
            // and CurrentUICulture are replaced, but only CurrentCulture is captured, so restoring
            // with this return value resets both to that one culture.
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            return currentCulture;
        }

        /// <summary>
        /// Identify whether current culture is Japanese culture
        /// </summary>
        /// <returns>If true, current culture is Japanese else false.</returns>
        public static bool IsJapaneseCulture()
        {
            // The name is compared exactly, so Japanese cultures other than "ja" and "ja-JP" do
            // not match. The Chinese, French, German and Spanish checks below match a single
            // culture name each.
            return CultureInfo.CurrentCulture.Name.Equals("ja-JP", StringComparison.OrdinalIgnoreCase) || 
                CultureInfo.CurrentCulture.Name.Equals("ja", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Identify whether current culture is Chinese culture
        /// </summary>
        /// <returns>If true, current culture is Chinese else false.</returns>
        public static bool IsChineseCulture()
        {
            return CultureInfo.CurrentCulture.Name.Equals("zh-CN", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Identify whether current culture is French culture
        /// </summary>
        /// <returns>If true, current culture is French else false.</returns>
        public static bool IsFrenchCulture()
        {
            return CultureInfo.CurrentCulture.Name.Equals("fr-FR", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Identify whether current culture is German culture
        /// </summary>
        /// <returns>If true, current culture is German else false.</returns>
        public static bool IsGermanCulture()
        {
            return CultureInfo.CurrentCulture.Name.Equals("de-DE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Identify whether current culture is Spanish culture
        /// </summary>
        /// <returns>If true, current culture is Spanish else false.</returns>
        public static bool IsSpanishCulture()
        {
            return CultureInfo.CurrentCulture.Name.Equals("es-ES", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Used to return language specific full date time string with DateTimeObhj
        /// </summary>
        /// <param name="dateTimeObj">Date time instance</param>
        /// <returns>Range date string</returns>
        public static string ReturnLanguageFullDateTimeString(DateTime dateTimeObj)
        {
            if (IsChineseCulture())
            {
                return dateTimeObj.ToString("yyyy-MM-dd tth:mm", CultureInfo.CurrentCulture);
            }
            else
            {
                return dateTimeObj.ToString(CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Get date format for cultures
        /// </summary>
        /// <returns>Date format for culture</returns>
        internal static string GetDateFormatForCulture()
        {
            // Later checks override earlier ones, but the culture tests are mutually exclusive, so
            // at most one override applies. These strings use spreadsheet-style number formats
            // (lowercase mmm, [$-LCID] locale prefixes), not .NET format strings.
            string formatType = "MMM-yyyy";
            if (IsJapaneseCulture())
            {
                formatType = "yyyy年m月";
            }
            
            if (IsChineseCulture())
            {
                formatType = "M月, yyyy";
            }
            
            if (IsFrenchCulture())
            {
                formatType = "[$-40C]mmm yyyy";
            }
            
            if (IsSpanishCulture())
            {
                formatType = "[$-C0A]mmm-yyyy";
            }
            
            if (IsGermanCulture())
            {
                formatType = "[$-407]mmm. yyyy";
            }

            return formatType;
        }

        /// <summary>
        /// Used to verify whether the given range is of "Year" range (12 months)
        /// </summary>
        /// <param name="startDate">Start date of the range</param>
        /// <param name="endDate">End date of the range</param>
        /// <returns>True, if the given range spans at least 4320 hours, else false.</returns>
        internal static bool IsYearRange(DateTime? startDate, DateTime? endDate)
        {
            // HasValue and the != null test mean the same thing for a Nullable. If either bound is
            // missing, the range is not treated as a year.
            if (startDate.HasValue && startDate != null && endDate.HasValue && endDate != null)
            {
                TimeSpan range = endDate.Value - startDate.Value;
                // The threshold is 4320 hours, which is 180 days. A roughly six-month range
                // therefore already counts as a year range, and TotalHours is truncated before the
                // comparison.
                return (int)range.TotalHours >= 4320;
            }
            
            return false;
        }
    }
}
