/*
 * Builds a text file of '#'-prefixed lines and writes it to disk with a .sta extension. It opens
 * with fixed and company-specific header lines, then adds one '#SCBNYCK' line per key figure, each
 * holding a lower bound, a value and an upper bound read from DatahubSummaryDto. OutputStamdataCsv
 * reads all its input from state shared across the partial DatahubMainForm class
 * (DatahubSummaryDto, DatahubSummaryDtoSum, Company, Vars, _localDate and cvrTextBox), so that
 * state must be filled before the call. The whole text is built in one string and written in a
 * single call at the end, so nothing reaches disk unless every line was built. It returns true
 * only after the write succeeds; an exception while building or writing is caught, shown in a
 * message box and turned into false.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace SelleTra
{
    public partial class DatahubMainForm : Form
    {
        /// <summary>
        /// Builds the header in one string and writes it in one call. Success is reported only
        /// through the return value: true after File.WriteAllText returns, false after either catch
        /// has shown its message. The key-figure lines are built in a fixed order, so adding a new
        /// figure means adding a full three-part block and its '#SCBNYCK' line at the place where
        /// it should appear in the file.
        /// </summary>
        bool OutputStamdataCsv()
        {
            // Scratch buffer shared by every key-figure block below. Each block's first step
            // assigns it rather than appending, so text from the previous figure never carries
            // over.
            string _agiLimit = "";

            // The outer try covers the whole build. A null DatahubSummaryDto,
            // DatahubSummaryDtoSum, Company or Vars throws when it is first dereferenced, and that
            // ends here with the "no data for the selected parameters" message and false, before
            // any file is touched.
            try
            {
                // Accumulates the full file text. Every line ends with Environment.NewLine, which
                // is "\r\n" on Windows.
                string _stamheader = "";
                // This first line is a fixed literal. It does not change with the selected
                // company, year or user, unlike the #FNAMN line below.
                _stamheader += "Reg_Sample Company Ltd_000000-0000_2012_02101_1_Totalt_reg.sta" + Environment.NewLine;
                _stamheader += "#FLAGGA 0" + Environment.NewLine;
                _stamheader += "#FORMAT ANSI" + Environment.NewLine;
                // _localDate is joined in as it stands, so whatever format the form stored in it
                // appears unchanged after "#GEN ".
                _stamheader += "#GEN " + _localDate + Environment.NewLine;
                // The name here is built the same way as the path passed to File.WriteAllText at
                // the end. If either expression changes, the other must change with it, or the
                // header will name a different file from the one written. Vars.OutputDirectory is
                // joined with no separator, so it must already end with one.
                _stamheader += "#FNAMN " + Vars.OutputDirectory + Vars.UserName + "_" + Company.Year + "_" + Vars.Pn + ".sta" + Environment.NewLine;
                // In a verbatim string, @"""" is a single double-quote character, so the line
                // reads #PROGRAM "Magnus:Årsafslutning". The non-ASCII letter is written in the
                // encoding chosen at the write.
                _stamheader += "#PROGRAM \"Magnus:" + "Årsafslutning" + @"""" + Environment.NewLine;
                _stamheader += "#SPRÅK 45" + Environment.NewLine;
                // The industry code and, on the next line, Company.Year are turned into text with
                // their default ToString. This is the first use of DatahubSummaryDto, so a null
                // summary throws here.
                _stamheader += "#BKOD " + DatahubSummaryDto.IndustryCode + Environment.NewLine;
                _stamheader += "#SAR " + Company.Year + Environment.NewLine;

                // The text box decides which form of the #SURVAL line is used. Any non-empty text,
                // including spaces only, selects the CVR form.
                if (cvrTextBox.Text != "")
                {
                    // Placeholder used when there is no employee count. The leading space is part
                    // of the value because _antans is joined straight after "#SURVAL 1 1".
                    string _antans = " Mangler";
                    // For a nullable value type with no value, ToString() returns an empty string,
                    // so a missing count keeps the " Mangler" placeholder. Any other value
                    // replaces it. The plain ToString() uses the current culture, unlike the en-GB
                    // formatting used for the key figures further down.
                    if (DatahubSummaryDto.NumberOfEmployees.ToString() != "")
                    {
                        _antans = " " + DatahubSummaryDto.NumberOfEmployees.ToString();
                    }

                    // @""" """ is a quote, a space and a quote. With a count of 12 the line
                    // becomes #SURVAL 1 1 12 " " CVR- followed by the text box content.
                    _stamheader += "#SURVAL 1 1" + _antans + " " + @""" """ + " CVR-" + cvrTextBox.Text + Environment.NewLine;
                }
                else
                {
                    // Without a CVR, the count is concatenated directly. A null count adds
                    // nothing, so the line becomes #SURVAL 1 1  " "  Region with a trailing space.
                    // With 12 it becomes #SURVAL 1 1 12 " "  Region. The double space before
                    // Region comes from the separate " " and " Region " pieces.
                    _stamheader += "#SURVAL 1 1 " + DatahubSummaryDto.NumberOfEmployees + " " + @""" """ + " " + " Region " + Environment.NewLine;
                }

                // The company count comes from the separate DatahubSummaryDtoSum object, not from
                // DatahubSummaryDto. A null there throws into the outer catch.
                _stamheader += "#ANTFTG " + DatahubSummaryDtoSum.NumberOfCompagniesInScopeCount + " virksomheder" + Environment.NewLine;

                // Each key figure is built in three steps in this order: the minimum (which resets
                // _agiLimit), the value, then the maximum. Reordering them would let the first
                // assignment wipe out what had already been appended.
                if (DatahubSummaryDto.EbitdaMarginMin != null)
                {
                    // The stored figure is cast to decimal, multiplied by 100, rounded to two
                    // places and formatted with en-GB, giving '.' as the decimal mark and no
                    // thousands separator. Math.Round on a decimal rounds halves to even: 0.12345
                    // gives 12.345, which rounds to 12.34, while 0.12355 gives 12.36. The cast
                    // applies before the multiplication.
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.EbitdaMarginMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    // A missing bound is written as the literal 0.0, so every line still has three
                    // numbers in fixed positions.
                    _agiLimit = "0.0" + " ";
                }

                // The middle value gets no trailing space. The maximum step below adds the spaces
                // on both sides of itself.
                if (DatahubSummaryDto.EbitdaMargin != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.EbitdaMargin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                // The leading and trailing spaces here separate the maximum from the value before
                // it and from the unit that follows.
                if (DatahubSummaryDto.EbitdaMarginMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.EbitdaMarginMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                // A full line looks like #SCBNYCK G1.1 5 12.34 20 "%" "Indtjeningsgrad
                // (EBITDA-margin)", with spaces between the parts. How many trailing zeros each
                // number shows depends on the scale the decimal carries after the cast and
                // multiplication.
                _stamheader += "#SCBNYCK G1.1 " + _agiLimit + "\"%\" \"Indtjeningsgrad (EBITDA-margin)\"" + Environment.NewLine;


                // Same three-step pattern and the same ×100 scaling as above, applied to the
                // OperatingMarginOperatingAkt fields.
                if (DatahubSummaryDto.OperatingMarginOperatingAktMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.OperatingMarginOperatingAktMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.OperatingMarginOperatingAkt != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.OperatingMarginOperatingAkt * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.OperatingMarginOperatingAktMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.OperatingMarginOperatingAktMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                // The unit and label follow the three numbers, each wrapped in double quotes.
                _stamheader += "#SCBNYCK G1.2 " + _agiLimit + "\"%\" \"Overskudsgrad\"" + Environment.NewLine;


                // The ReturnOnEquityProfitLoss figures are also scaled by 100, so a stored 0.075
                // is written as 7.5 with whatever trailing zeros the decimal scale gives.
                if (DatahubSummaryDto.ReturnOnEquityProfitLossMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.ReturnOnEquityProfitLossMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.ReturnOnEquityProfitLoss != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.ReturnOnEquityProfitLoss * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.ReturnOnEquityProfitLossMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.ReturnOnEquityProfitLossMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                // In this verbatim string each "" stands for one quote character, giving "%"
                // "Egenkapitalens forrentning (ROE)".
                _stamheader += "#SCBNYCK G1.3 " + _agiLimit + @"""%"" ""Egenkapitalens forrentning (ROE)""" + Environment.NewLine;

                // The ReturnOnOperatingActAssets fields follow the same percentage pattern, ending
                // in the G1.4 line.
                if (DatahubSummaryDto.ReturnOnOperatingActAssetsMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.ReturnOnOperatingActAssetsMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.ReturnOnOperatingActAssets != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.ReturnOnOperatingActAssets * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.ReturnOnOperatingActAssetsMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.ReturnOnOperatingActAssetsMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G1.4 " + _agiLimit + @"""%"" ""Afkastningsgrad""" + Environment.NewLine;


                // Unlike the blocks above, this figure is not multiplied by 100. It is written as
                // stored, rounded to two places, so 1.234 becomes 1.23.
                if (DatahubSummaryDto.AssetTurnoverAarsRatioMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.AssetTurnoverAarsRatioMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.AssetTurnoverAarsRatio != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.AssetTurnoverAarsRatio, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.AssetTurnoverAarsRatioMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.AssetTurnoverAarsRatioMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                // @""""" becomes two quote characters, an empty quoted unit "", because this
                // turnover figure is written without a unit.
                _stamheader += "#SCBNYCK G1.5 " + _agiLimit + @""""" ""Aktivernes omsætningshastighed""" + Environment.NewLine;


                // The dividend blocks differ from the rest in two ways: the multiplication by 100
                // happens before the decimal cast, in the field's own type, and the result is
                // negated. A stored -0.03 is therefore written as 3 after rounding.
                if (DatahubSummaryDto.DividendYieldMin != null)
                {
                    // Negation reverses the order of the bounds. A stored minimum of -0.05 and
                    // maximum of -0.01 are written as 5 and 1, so the first column can be larger
                    // than the third.
                    _agiLimit = Math.Round((decimal)(DatahubSummaryDto.DividendYieldMin * 100) * -1, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.DividendYield != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)(DatahubSummaryDto.DividendYield * 100) * -1, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.DividendYieldMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)(DatahubSummaryDto.DividendYieldMax * 100) * -1, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G1.6 " + _agiLimit + @"""%"" ""Udbytteprocent""" + Environment.NewLine;


                // Real dividend yield uses the same scale-then-negate steps as the dividend block
                // above.
                if (DatahubSummaryDto.RealDividendYieldMin != null)
                {
                    _agiLimit = Math.Round((decimal)(DatahubSummaryDto.RealDividendYieldMin * 100) * -1, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.RealDividendYield != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)(DatahubSummaryDto.RealDividendYield * 100) * -1, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.RealDividendYieldMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)(DatahubSummaryDto.RealDividendYieldMax * 100) * -1, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G1.7 " + _agiLimit + @"""%"" ""Reel udbytteprocent""" + Environment.NewLine;


                // The gross profit margin returns to the usual pattern: cast first, then ×100,
                // with no negation.
                if (DatahubSummaryDto.GrossProfitMarginMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.GrossProfitMarginMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.GrossProfitMargin != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.GrossProfitMargin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.GrossProfitMarginMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.GrossProfitMarginMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G1.8 " + _agiLimit + @"""%"" ""Bruttoavance""" + Environment.NewLine;


                // This figure has no field behind it. The line is always written with the fixed
                // numbers 0.0 0.0 0.0, whatever the summary holds.
                _agiLimit = "0.0" + " ";
                _agiLimit = _agiLimit + "0.0";
                _agiLimit = _agiLimit + " " + "0.0" + " ";
                _stamheader += "#SCBNYCK G1.9 " + _agiLimit + @"""%"" ""Dækningsgrad I""" + Environment.NewLine;


                // Like the G1.9 line, this line is always 0.0 0.0 0.0 and reads nothing from
                // DatahubSummaryDto.
                _agiLimit = "0.0" + " ";
                _agiLimit = _agiLimit + "0.0";
                _agiLimit = _agiLimit + " " + "0.0" + " ";
                _stamheader += "#SCBNYCK G1.10 " + _agiLimit + @"""%"" ""Dækningsgrad II""" + Environment.NewLine;


                // ReturnOnInvestment2 is scaled to a percentage, written as G1.11 with the
                // Afkastningsgrad II label.
                if (DatahubSummaryDto.ReturnOnInvestment2Min != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.ReturnOnInvestment2Min * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.ReturnOnInvestment2 != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.ReturnOnInvestment2 * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.ReturnOnInvestment2Max != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.ReturnOnInvestment2Max * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                // This ends the G1 series. The lines that follow start the G2 series, with the
                // same layout.
                _stamheader += "#SCBNYCK G1.11 " + _agiLimit + @"""%"" ""Afkastningsgrad II""" + Environment.NewLine;


                // The CurrentAssetsOfAssets fields are scaled by 100 and written under the G2.1
                // label "Varelager i % af aktiver i alt".
                if (DatahubSummaryDto.CurrentAssetsOfAssetsMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.CurrentAssetsOfAssetsMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.CurrentAssetsOfAssets != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.CurrentAssetsOfAssets * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.CurrentAssetsOfAssetsMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.CurrentAssetsOfAssetsMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G2.1 " + _agiLimit + @"""%"" ""Varelager i % af aktiver i alt""" + Environment.NewLine;


                // The LongtermAssetFinancing fields are scaled by 100 and written as G2.2.
                if (DatahubSummaryDto.LongtermAssetFinancingMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.LongtermAssetFinancingMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.LongtermAssetFinancing != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.LongtermAssetFinancing * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.LongtermAssetFinancingMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.LongtermAssetFinancingMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G2.2 " + _agiLimit + @"""%"" ""Langfristet lagerfinansiering""" + Environment.NewLine;


                // The ShorttermLiabilities fields are scaled by 100 and written as G2.3.
                if (DatahubSummaryDto.ShorttermLiabilitiesMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.ShorttermLiabilitiesMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.ShorttermLiabilities != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.ShorttermLiabilities * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.ShorttermLiabilitiesMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.ShorttermLiabilitiesMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G2.3 " + _agiLimit + @"""%"" ""Kortfristede forpligtelser i % af forpligtelser i alt""" + Environment.NewLine;


                // The financing rates are written as stored, without the ×100 scaling, and with an
                // empty unit on their lines.
                if (DatahubSummaryDto.FinancingRate1Min != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.FinancingRate1Min, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.FinancingRate1 != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.FinancingRate1, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.FinancingRate1Max != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.FinancingRate1Max, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G2.4 " + _agiLimit + @""""" ""Finansieringsgrad I""" + Environment.NewLine;

                // Same unscaled pattern as FinancingRate1, for G2.5.
                if (DatahubSummaryDto.FinancingRate2Min != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.FinancingRate2Min, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.FinancingRate2 != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.FinancingRate2, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.FinancingRate2Max != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.FinancingRate2Max, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G2.5 " + _agiLimit + @""""" ""Finansieringsgrad II""" + Environment.NewLine;


                // The liquidity ratios (G3.1 to G3.3) are written as stored with two decimals and
                // an empty unit, not as percentages.
                if (DatahubSummaryDto.LiquidityRatio1AarsMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.LiquidityRatio1AarsMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.LiquidityRatio1Aars != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.LiquidityRatio1Aars, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.LiquidityRatio1AarsMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.LiquidityRatio1AarsMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G3.1 " + _agiLimit + @""""" ""Likviditetsgrad I""" + Environment.NewLine;


                // LiquidityRatio2Aars follows the same unscaled pattern as the block above.
                if (DatahubSummaryDto.LiquidityRatio2AarsMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.LiquidityRatio2AarsMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.LiquidityRatio2Aars != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.LiquidityRatio2Aars, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.LiquidityRatio2AarsMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.LiquidityRatio2AarsMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G3.2 " + _agiLimit + @""""" ""Likviditetsgrad II""" + Environment.NewLine;


                // LiquidityRatio3 follows the same unscaled pattern, for G3.3.
                if (DatahubSummaryDto.LiquidityRatio3Min != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.LiquidityRatio3Min, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.LiquidityRatio3 != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.LiquidityRatio3, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.LiquidityRatio3Max != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.LiquidityRatio3Max, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G3.3 " + _agiLimit + @""""" ""Likviditetsgrad III""" + Environment.NewLine;


                // Days of credit are written unscaled, and their line carries the unit "dg"
                // instead of "%".
                if (DatahubSummaryDto.DaysCreditDebtorsAarsMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.DaysCreditDebtorsAarsMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.DaysCreditDebtorsAars != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.DaysCreditDebtorsAars, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.DaysCreditDebtorsAarsMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.DaysCreditDebtorsAarsMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G3.4 " + _agiLimit + @"""dg"" ""Debitorernes omsætningshastighed""" + Environment.NewLine;


                // Another fixed line: the G3.5 figure has no data source, so it always reads 0.0
                // 0.0 0.0 with unit "dg".
                _agiLimit = "0.0" + " ";
                _agiLimit = _agiLimit + "0.0";
                _agiLimit = _agiLimit + " " + "0.0" + " ";
                _stamheader += "#SCBNYCK G3.5 " + _agiLimit + @"""dg"" ""Varelagerets omsætningshastighed""" + Environment.NewLine;


                // CashRevenue is scaled by 100 and written as a percentage of net revenue.
                if (DatahubSummaryDto.CashRevenueMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.CashRevenueMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.CashRevenue != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.CashRevenue * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.CashRevenueMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.CashRevenueMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G3.6 " + _agiLimit + @"""%"" ""Likvider i % af nettoomsætningen""" + Environment.NewLine;


                // Net working capital is an amount in "kr", written unscaled. Because of en-GB
                // formatting, 1234567.891 appears as 1234567.89 with no thousands separator.
                if (DatahubSummaryDto.NetWorkindCapitalMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.NetWorkindCapitalMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.NetWorkindCapital != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.NetWorkindCapital, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.NetWorkindCapitalMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.NetWorkindCapitalMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G3.7 " + _agiLimit + @"""kr"" ""Nettoarbejdskapital""" + Environment.NewLine;


                // The interest coverage figures are multiplied by 100 and labelled "%" on the G4.1
                // line.
                if (DatahubSummaryDto.InterestCoverageRatioMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.InterestCoverageRatioMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.InterestCoverageRatio != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.InterestCoverageRatio * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.InterestCoverageRatioMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.InterestCoverageRatioMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G4.1 " + _agiLimit + @"""%"" ""Rentedækningsgrad""" + Environment.NewLine;


                // The SolidityRatio fields are scaled by 100 into G4.2.
                if (DatahubSummaryDto.SolidityRatioMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.SolidityRatioMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.SolidityRatio != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.SolidityRatio * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.SolidityRatioMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.SolidityRatioMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G4.2 " + _agiLimit + @"""%"" ""Soliditetsgrad""" + Environment.NewLine;


                // The FinancialGearing fields are scaled by 100 into G4.3.
                if (DatahubSummaryDto.FinancialGearingMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.FinancialGearingMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.FinancialGearing != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.FinancialGearing * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.FinancialGearingMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.FinancialGearingMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G4.3 " + _agiLimit + @"""%"" ""Finansiel gearing""" + Environment.NewLine;


                // InnerValue is multiplied by 100 like the percentage figures, but its line has an
                // empty unit.
                if (DatahubSummaryDto.InnerValueMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.InnerValueMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.InnerValue != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.InnerValue * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.InnerValueMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.InnerValueMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G4.4 " + _agiLimit + @""""" ""Indre værdi""" + Environment.NewLine;


                // CompagnyGearing is also ×100 with an empty unit, written as G4.5.
                if (DatahubSummaryDto.CompagnyGearingMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.CompagnyGearingMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.CompagnyGearing != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.CompagnyGearing * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.CompagnyGearingMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.CompagnyGearingMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G4.5 " + _agiLimit + @""""" ""Selskabets gearing""" + Environment.NewLine;


                // DebtFactor is written as stored, unscaled, with an empty unit.
                if (DatahubSummaryDto.DebtFactorMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.DebtFactorMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.DebtFactor != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.DebtFactor, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.DebtFactorMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.DebtFactorMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G4.6 " + _agiLimit + @""""" ""Gældsfaktor""" + Environment.NewLine;


                // Net interest-bearing debt is an unscaled "kr" amount. A negative value keeps its
                // '-' sign under en-GB formatting.
                if (DatahubSummaryDto.NetInterestBearingDebtMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.NetInterestBearingDebtMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.NetInterestBearingDebt != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.NetInterestBearingDebt, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.NetInterestBearingDebtMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.NetInterestBearingDebtMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G4.7 " + _agiLimit + @"""kr"" ""Nettorentebærende gæld""" + Environment.NewLine;


                // Employees
                if (DatahubSummaryDto.NumberOfEmployeesMin != null)
                {
                    // NumberOfEmployees is read a second time here. The #SURVAL header used its
                    // raw ToString() text, while this line rounds it to two places in en-GB
                    // format, so the two places can show the same count differently.
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.NumberOfEmployeesMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.NumberOfEmployees != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.NumberOfEmployees, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.NumberOfEmployeesMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.NumberOfEmployeesMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                // The employee count line has an empty unit.
                _stamheader += "#SCBNYCK G5.1 " + _agiLimit + @""""" ""Gns. antal fuldtidsmedarbejdere""" + Environment.NewLine;

                // EmployeeBenefitsExOfRevenue is scaled by 100 into a percentage of net revenue.
                if (DatahubSummaryDto.EmployeeBenefitsExOfRevenueMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.EmployeeBenefitsExOfRevenueMin * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.EmployeeBenefitsExOfRevenue != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.EmployeeBenefitsExOfRevenue * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.EmployeeBenefitsExOfRevenueMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.EmployeeBenefitsExOfRevenueMax * 100, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                _stamheader += "#SCBNYCK G5.2 " + _agiLimit + @"""%"" ""Personaleomkostninger i % af nettomomsætningen""" + Environment.NewLine;


                // Revenue per employee is written as stored, without the ×100 scaling used by the
                // other blocks that carry a "%" unit.
                if (DatahubSummaryDto.RevenuePerEmployeeMin != null)
                {
                    _agiLimit = Math.Round((decimal)DatahubSummaryDto.RevenuePerEmployeeMin, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = "0.0" + " ";
                }

                if (DatahubSummaryDto.RevenuePerEmployee != null)
                {
                    _agiLimit = _agiLimit + Math.Round((decimal)DatahubSummaryDto.RevenuePerEmployee, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    _agiLimit = _agiLimit + "0.0";
                }

                if (DatahubSummaryDto.RevenuePerEmployeeMax != null)
                {
                    _agiLimit = _agiLimit + " " + Math.Round((decimal)DatahubSummaryDto.RevenuePerEmployeeMax, 2).ToString(CultureInfo.CreateSpecificCulture("en-GB")) + " ";
                }
                else
                {
                    _agiLimit = _agiLimit + " " + "0.0" + " ";
                }

                // This is the last key-figure line. The text is now complete and is written to
                // disk in one step.
                _stamheader += "#SCBNYCK G5.3 " + _agiLimit + @"""%"" ""Omsætning pr. fuldtidsmedarbejder""" + Environment.NewLine;


                // The inner try separates write failures from build failures. An error here shows
                // its own message, while errors raised while building reach the outer catch.
                try
                {
                    // The path matches the one in the #FNAMN header. WriteAllText creates the file
                    // or overwrites an existing one. Encoding.Default is the system ANSI code page
                    // on .NET Framework, matching the #FORMAT ANSI line, but it is UTF-8 on .NET
                    // Core and later, which changes how letters such as Å, æ and ø are stored.
                    File.WriteAllText(Vars.OutputDirectory + Vars.UserName + "_" + Company.Year + "_" + Vars.Pn + ".sta", _stamheader, Encoding.Default);
                    // True is returned only once the whole text has been written.
                    return true;
                }
                catch (Exception)
                {
                    // Reached when the write throws, for example because the output directory does
                    // not exist or access is denied. No partial file comes from this method,
                    // because the text is passed in a single call.
                    MessageBox.Show("Ingen data blev hentet eller gemt.");
                    return false;
                }


            }
            catch (Exception)
            {
                // Reached when building the text throws, most likely through a null reference in
                // the shared state. Nothing has been written at this point.
                MessageBox.Show("Der er ingen data for de valgte parametre.");
                return false;
            }
        }
    }
}
