/*
 * Builds one summary row of key figures per year from the reports in ReportList and hands each row
 * to OutputStamdataCsv. For each year in the range, FillReportList refills the list and
 * MainKeyFiguresCalculation runs on one report at a time. The results are folded into two form
 * fields: DatahubSummaryDtoSum gathers running totals and per-metric counts, and DatahubSummaryDto
 * gathers each metric's minimum and maximum. Once a year's reports are folded in, each average is
 * set on DatahubSummaryDto as total divided by count, the codes from IndustriCodeList are appended
 * and Company.Year is set before the write. Within each year these steps run strictly in that
 * order, because each step reads fields the one before it filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelleTra
{
  public partial class DatahubMainForm : Form
  {
    /// <summary>
    /// Computes industry key figures for one year, or for the year range typed into the form when
    /// myYear is 0. It writes a CSV after each year it processes. Sums and the minimum and maximum
    /// fields are created anew for each year, so every year's output covers that year's reports
    /// alone.
    /// </summary>
    private void BeregnTal(int myYear)
    {
      // fromYear holds the first year of the range and toYear the last. The loop below counts
      // fromYear upward until it passes toYear.
      var fromYear = myYear;
      // Both bounds start at myYear, so when myYear is 0 they both start at 0. The checks below
      // treat a bound still at 0 as a box left empty. For myYear 2018 the range is 2018 to 2018
      // and the text boxes are never read, so the year typed on the form has no effect on such a
      // call.
      var toYear = myYear;
      // A myYear of 0 means the caller gave no year, so the range comes from the two text boxes. A
      // non-zero myYear gives a range of exactly that one year.
      if (myYear == 0)
      {
        // Each box is tested on its own, so either bound can be given without the other. Only a
        // box whose text differs from the empty string is parsed. The other bound keeps the 0 it
        // took from myYear until the pairing rules further down fill it in from the bound that was
        // given.
        if (fraAarTextBox.Text != "")
        {
          // The search handlers let only an empty box or a 4-character number through, so
          // Convert.ToInt32 does not throw here.
          fromYear = Convert.ToInt32(fraAarTextBox.Text);
        }

        // Reading the end box does not depend on the start box. When it is empty, toYear stays at
        // the 0 it took from myYear, and the second pairing rule below detects that and copies the
        // start year into it.
        if (tilAarTextBox.Text != "")
        {
          // For example, 2015 in the start box and 2017 here give the range 2015 to 2017. The loop
          // body then runs three times, resetting the summary objects, refilling ReportList and
          // calling OutputStamdataCsv once for each of the three years.
          toYear = Convert.ToInt32(tilAarTextBox.Text);
        }

        // If only one box is filled in, that year is used as both the start and the end, so
        // exactly one year is processed. For example, an empty first box and 2015 in the second
        // gives 2015..2015.
        if (fromYear == 0 && toYear != 0)
        {
          // The test works because a bound left unparsed still holds the 0 it took from myYear.
          // After this line toYear is untouched, so the loop sees a one-year range such as 2015 to
          // 2015 and processes only the year that was typed.
          fromYear = toYear;
        }

        // This is the mirror case: only the first box is filled, so the range collapses to that
        // single year.
        if (fromYear != 0 && toYear == 0)
        {
          // The two pairing rules exclude each other, because each needs exactly one bound at 0,
          // so at most one of them fires. Neither rule changes a range where both years were
          // typed, so such a range is used exactly as entered.
          toYear = fromYear;
        }
      }

      // The range is inclusive at both ends. If the start year is after the end year, the body
      // never runs and no CSV is written. When both boxes are empty, the loop runs once for year
      // 0. On exit fromYear is one past the last year.
      for (; fromYear <= toYear; fromYear++)
      {
        // This object receives the final averages, and it also holds the running minimum and maximum
        // per metric. A null minimum or maximum means no report has supplied that metric yet.
        DatahubSummaryDto = new DatahubSummaryDto();
        // This object holds running totals and per-metric report counts. Totals start as null and
        // are seeded by the first non-null value, because adding a nullable to null yields null.
        DatahubSummaryDtoSum = new DatahubSummaryDto();
        // This refills ReportList for the given year. The foreach below reads whatever list this
        // leaves in place.
        FillReportList(fromYear);
        // A new calculation object is made for each year, alongside the two fresh summary objects,
        // and that one instance then serves every report of the year. Nothing from it is read
        // after the report loop ends.
        var mainKeyFiguresCalculation = new MainKeyFiguresCalculation();
        // This list is reused for every report. It always holds exactly one report when passed to
        // the calculation, so each call yields the figures of a single company rather than an
        // average across companies.
        var myreport = new List<Report>();
        // The loop reads ReportList as FillReportList left it for this year. With no reports the
        // body never runs, so every sum stays null and the averaging below assigns nothing. The
        // minimum and maximum fields then keep whatever a new DatahubSummaryDto starts with, and
        // only the industry codes and the year are added before the write.
        foreach (var myrep in ReportList)
        {
          // The list must be emptied before each add. Otherwise the calculation would average the
          // current report together with all earlier ones, and the later sum would count those
          // earlier reports more than once.
          myreport.Clear();
          // DatahubSummaryDtoAverage is a form field overwritten on every iteration, so only the
          // current report's figures are ever read from it. All reads of it happen inside this
          // same iteration. After the loop it holds whatever the last call returned.
          myreport.Add(myrep);
          // The result is indexed at [0] below, so a non-null result is expected to contain at
          // least one element.
          DatahubSummaryDtoAverage = mainKeyFiguresCalculation.CalcSummaryFiguresAverage(myreport);

          // A null result skips the report entirely, including its counts, so the report adds
          // nothing to any sum or count.
          if (DatahubSummaryDtoAverage != null)
          {
            // Metrics without minimum or maximum tracking, from here through
            // ReturnOnOperatingActAssets, are only summed. A null value leaves both the sum and
            // the count step below untouched by its value.
            if (DatahubSummaryDtoAverage[0].ReturnOnAssets != null)
            {
              // The seed comes from whichever report first has a value for this metric, not from
              // the first report in ReportList. If the first report lacks ReturnOnAssets, the
              // second report that has it takes the seeding branch instead, and the reports before
              // it add nothing.
              if (DatahubSummaryDtoSum.ReturnOnAssets != null)
              {
                // The sum for this metric is known to be non-null here. For example, reports with
                // values 4 and 6 give a sum of 10.
                DatahubSummaryDtoSum.ReturnOnAssets = DatahubSummaryDtoSum.ReturnOnAssets + DatahubSummaryDtoAverage[0].ReturnOnAssets;
              }
              else
              {
                // This is the first non-null value for this metric, so it seeds the sum. Using +
                // here would keep the sum null forever.
                DatahubSummaryDtoSum.ReturnOnAssets = DatahubSummaryDtoAverage[0].ReturnOnAssets;
              }
            }

            // A report whose AssetTurnoverRatio is null skips this whole block, so the sum is
            // built only from reports that carry the metric. For example, values 1.5, null and 0.5
            // across three reports end the year with a sum of 2.0.
            if (DatahubSummaryDtoAverage[0].AssetTurnoverRatio != null)
            {
              if (DatahubSummaryDtoSum.AssetTurnoverRatio != null)
              {
                // Once seeded, the sum changes only by adding non-null values, because this line
                // is reached only after both the report value and the sum have passed their null
                // tests. Within one year the sum therefore never returns to null.
                DatahubSummaryDtoSum.AssetTurnoverRatio = DatahubSummaryDtoSum.AssetTurnoverRatio + DatahubSummaryDtoAverage[0].AssetTurnoverRatio;
              }
              else
              {
                DatahubSummaryDtoSum.AssetTurnoverRatio = DatahubSummaryDtoAverage[0].AssetTurnoverRatio;
              }
            }

            // Negative values are added like any other, so they lower the sum. NetDebt values of
            // -200 and 500 give a sum of 300, which the averaging step after the report loop
            // divides by NetDebtAverageCount.
            if (DatahubSummaryDtoAverage[0].NetDebt != null)
            {
              if (DatahubSummaryDtoSum.NetDebt != null)
              {
                // With a NetDebt sum of 300 and a third report of -100, this line leaves the sum
                // at 200.
                DatahubSummaryDtoSum.NetDebt = DatahubSummaryDtoSum.NetDebt + DatahubSummaryDtoAverage[0].NetDebt;
              }
              else
              {
                DatahubSummaryDtoSum.NetDebt = DatahubSummaryDtoAverage[0].NetDebt;
              }
            }

            // SolidityRatio is the first metric that also tracks a minimum and maximum. These are
            // kept across all reports of the year being processed.
            if (DatahubSummaryDtoAverage[0].SolidityRatio != null)
            {
              // SolidityRatio is summed first and then compared with the stored minimum and
              // maximum, all inside the one null test above. A report without the metric therefore
              // touches none of the three fields.
              if (DatahubSummaryDtoSum.SolidityRatio != null)
              {
                DatahubSummaryDtoSum.SolidityRatio = DatahubSummaryDtoSum.SolidityRatio + DatahubSummaryDtoAverage[0].SolidityRatio;
              }
              else
              {
                // This seeding branch and the seeding of SolidityRatioMin below both fire on the
                // same report, the first of the year that has a SolidityRatio, because the sum and
                // the minimum both start null on the fresh objects.
                DatahubSummaryDtoSum.SolidityRatio = DatahubSummaryDtoAverage[0].SolidityRatio;
              }

              // A null minimum means this is the first value seen, so the else branch takes it as
              // is. Comparing against null with > would be false, and the minimum would never be
              // set.
              if (DatahubSummaryDto.SolidityRatioMin != null)
              {
                // The comparison is strict, so an equal value leaves the stored minimum unchanged.
                if (DatahubSummaryDto.SolidityRatioMin > DatahubSummaryDtoAverage[0].SolidityRatio && DatahubSummaryDto.SolidityRatioMin != null && DatahubSummaryDtoAverage[0].SolidityRatio != null)
                {
                  // With a stored minimum of 35, a report value of 30 replaces it here, while a
                  // value of 35 or 40 leaves the minimum at 35.
                  DatahubSummaryDto.SolidityRatioMin = DatahubSummaryDtoAverage[0].SolidityRatio;
                }
              }
              else
              {
                // This branch runs only for the first report in the year that has a SolidityRatio,
                // because DatahubSummaryDto was created anew at the top of the year loop and its
                // minimum is still null at that point.
                DatahubSummaryDto.SolidityRatioMin = DatahubSummaryDtoAverage[0].SolidityRatio;
              }

              // The maximum uses the same rule as the minimum, with < in place of >. The first
              // value becomes both the minimum and the maximum.
              if (DatahubSummaryDto.SolidityRatioMax != null)
              {
                // Fed values 30, 50 and 40 in that order, the maximum is seeded at 30, rises to
                // 50, and stays at 50 when 40 arrives.
                if (DatahubSummaryDto.SolidityRatioMax < DatahubSummaryDtoAverage[0].SolidityRatio && DatahubSummaryDto.SolidityRatioMax != null && DatahubSummaryDtoAverage[0].SolidityRatio != null)
                {
                  DatahubSummaryDto.SolidityRatioMax = DatahubSummaryDtoAverage[0].SolidityRatio;
                }
              }
              else
              {
                DatahubSummaryDto.SolidityRatioMax = DatahubSummaryDtoAverage[0].SolidityRatio;
              }
            }

            // OperatingMargin keeps no minimum or maximum, only a sum. Margins of 10 and 20 from
            // two reports, each with a count of 1, give a sum of 30 and, at the end of the year,
            // an average of 15.
            if (DatahubSummaryDtoAverage[0].OperatingMargin != null)
            {
              if (DatahubSummaryDtoSum.OperatingMargin != null)
              {
                DatahubSummaryDtoSum.OperatingMargin = DatahubSummaryDtoSum.OperatingMargin + DatahubSummaryDtoAverage[0].OperatingMargin;
              }
              else
              {
                DatahubSummaryDtoSum.OperatingMargin = DatahubSummaryDtoAverage[0].OperatingMargin;
              }
            }

            // ReturnOnEquity has its own sum and count, apart from ReturnOnEquityProfitLoss
            // further down. The two averages can therefore rest on different sets of reports when
            // a report carries one metric and not the other.
            if (DatahubSummaryDtoAverage[0].ReturnOnEquity != null)
            {
              if (DatahubSummaryDtoSum.ReturnOnEquity != null)
              {
                DatahubSummaryDtoSum.ReturnOnEquity = DatahubSummaryDtoSum.ReturnOnEquity + DatahubSummaryDtoAverage[0].ReturnOnEquity;
              }
              else
              {
                DatahubSummaryDtoSum.ReturnOnEquity = DatahubSummaryDtoAverage[0].ReturnOnEquity;
              }
            }

            // LiquidityRatio2 and LiquidityRatio2Aars are separate fields with separate sums. Only
            // LiquidityRatio2Aars also gets a minimum and maximum further down.
            if (DatahubSummaryDtoAverage[0].LiquidityRatio2 != null)
            {
              if (DatahubSummaryDtoSum.LiquidityRatio2 != null)
              {
                DatahubSummaryDtoSum.LiquidityRatio2 = DatahubSummaryDtoSum.LiquidityRatio2 + DatahubSummaryDtoAverage[0].LiquidityRatio2;
              }
              else
              {
                DatahubSummaryDtoSum.LiquidityRatio2 = DatahubSummaryDtoAverage[0].LiquidityRatio2;
              }
            }

            // A null DebtInterest affects only this block. The same report still adds to every
            // other metric it does carry, because each block tests its own field on the
            // calculation result.
            if (DatahubSummaryDtoAverage[0].DebtInterest != null)
            {
              if (DatahubSummaryDtoSum.DebtInterest != null)
              {
                DatahubSummaryDtoSum.DebtInterest = DatahubSummaryDtoSum.DebtInterest + DatahubSummaryDtoAverage[0].DebtInterest;
              }
              else
              {
                DatahubSummaryDtoSum.DebtInterest = DatahubSummaryDtoAverage[0].DebtInterest;
              }
            }

            // As with the other summed metrics, LiquidityRatio1 values of 1.1, 0.9 and 1.3 give a
            // sum of 3.3. The matching count, added after all the metric blocks, decides what this
            // sum is divided by at the end of the year.
            if (DatahubSummaryDtoAverage[0].LiquidityRatio1 != null)
            {
              if (DatahubSummaryDtoSum.LiquidityRatio1 != null)
              {
                DatahubSummaryDtoSum.LiquidityRatio1 = DatahubSummaryDtoSum.LiquidityRatio1 + DatahubSummaryDtoAverage[0].LiquidityRatio1;
              }
              else
              {
                DatahubSummaryDtoSum.LiquidityRatio1 = DatahubSummaryDtoAverage[0].LiquidityRatio1;
              }
            }

            // WorkingCapital is kept apart from NetWorkindCapital, which is summed further down
            // with its own minimum and maximum. Changing one of the two never touches the other.
            if (DatahubSummaryDtoAverage[0].WorkingCapital != null)
            {
              if (DatahubSummaryDtoSum.WorkingCapital != null)
              {
                DatahubSummaryDtoSum.WorkingCapital = DatahubSummaryDtoSum.WorkingCapital + DatahubSummaryDtoAverage[0].WorkingCapital;
              }
              else
              {
                DatahubSummaryDtoSum.WorkingCapital = DatahubSummaryDtoAverage[0].WorkingCapital;
              }
            }

            // Gearing is one of three gearing fields, with CompagnyGearing and FinancialGearing
            // handled later. Each has its own sum and count, and of the three only Gearing keeps
            // no minimum or maximum.
            if (DatahubSummaryDtoAverage[0].Gearing != null)
            {
              if (DatahubSummaryDtoSum.Gearing != null)
              {
                DatahubSummaryDtoSum.Gearing = DatahubSummaryDtoSum.Gearing + DatahubSummaryDtoAverage[0].Gearing;
              }
              else
              {
                DatahubSummaryDtoSum.Gearing = DatahubSummaryDtoAverage[0].Gearing;
              }
            }

            // DaysCreditDebtors is summed without a spread, while DaysCreditDebtorsAars, handled
            // later, also tracks its minimum and maximum.
            if (DatahubSummaryDtoAverage[0].DaysCreditDebtors != null)
            {
              if (DatahubSummaryDtoSum.DaysCreditDebtors != null)
              {
                DatahubSummaryDtoSum.DaysCreditDebtors = DatahubSummaryDtoSum.DaysCreditDebtors + DatahubSummaryDtoAverage[0].DaysCreditDebtors;
              }
              else
              {
                DatahubSummaryDtoSum.DaysCreditDebtors = DatahubSummaryDtoAverage[0].DaysCreditDebtors;
              }
            }

            // ReportsPrYear is averaged in the same way as a ratio, as its summed value divided by
            // its count.
            if (DatahubSummaryDtoAverage[0].ReportsPrYear != null)
            {
              // ReportsPrYear values of 1, 2 and 1 give a sum of 4. With a count of 3, the
              // division after the report loop divides 4 by 3.
              if (DatahubSummaryDtoSum.ReportsPrYear != null)
              {
                DatahubSummaryDtoSum.ReportsPrYear = DatahubSummaryDtoSum.ReportsPrYear + DatahubSummaryDtoAverage[0].ReportsPrYear;
              }
              else
              {
                DatahubSummaryDtoSum.ReportsPrYear = DatahubSummaryDtoAverage[0].ReportsPrYear;
              }
            }

            // From here on, every summed metric also keeps a minimum and maximum. Each block
            // follows the same pattern: seed from null, then use a strict comparison.
            if (DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets != null)
            {
              // From ReturnOnOperatingActAssets on, the sum is updated before the minimum and
              // maximum. Each of the three updates reads only the report value and its own field,
              // so swapping their order would not change the outcome.
              if (DatahubSummaryDtoSum.ReturnOnOperatingActAssets != null)
              {
                DatahubSummaryDtoSum.ReturnOnOperatingActAssets = DatahubSummaryDtoSum.ReturnOnOperatingActAssets + DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets;
              }
              else
              {
                DatahubSummaryDtoSum.ReturnOnOperatingActAssets = DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets;
              }

              // Negative values need no special case. A first value of -3 seeds the minimum, and a
              // later value of 2 leaves it at -3 while the maximum check below moves the maximum
              // to 2.
              if (DatahubSummaryDto.ReturnOnOperatingActAssetsMin != null)
              {
                if (DatahubSummaryDto.ReturnOnOperatingActAssetsMin > DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets && DatahubSummaryDto.ReturnOnOperatingActAssetsMin != null && DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets != null)
                {
                  DatahubSummaryDto.ReturnOnOperatingActAssetsMin = DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets;
                }
              }
              else
              {
                DatahubSummaryDto.ReturnOnOperatingActAssetsMin = DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets;
              }

              if (DatahubSummaryDto.ReturnOnOperatingActAssetsMax != null)
              {
                // The maximum is compared with the same report value the sum just took in, so the
                // sum, the minimum and the maximum always reflect the same set of reports.
                if (DatahubSummaryDto.ReturnOnOperatingActAssetsMax < DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets && DatahubSummaryDto.ReturnOnOperatingActAssetsMax != null && DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets != null)
                {
                  DatahubSummaryDto.ReturnOnOperatingActAssetsMax = DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets;
                }
              }
              else
              {
                DatahubSummaryDto.ReturnOnOperatingActAssetsMax = DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssets;
              }
            }

            // OperatingMarginOperatingAkt is independent of OperatingMargin above. It has its own
            // sum, count, minimum and maximum, and a report may carry one of the two and not the
            // other.
            if (DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt != null)
            {
              if (DatahubSummaryDtoSum.OperatingMarginOperatingAkt != null)
              {
                DatahubSummaryDtoSum.OperatingMarginOperatingAkt = DatahubSummaryDtoSum.OperatingMarginOperatingAkt + DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt;
              }
              else
              {
                DatahubSummaryDtoSum.OperatingMarginOperatingAkt = DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt;
              }

              if (DatahubSummaryDto.OperatingMarginOperatingAktMin != null)
              {
                // For example, a stored minimum of 8 and a report value of 5 lower the minimum to
                // 5. The average, computed later from the sum alone, does not depend on this
                // comparison.
                if (DatahubSummaryDto.OperatingMarginOperatingAktMin > DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt && DatahubSummaryDto.OperatingMarginOperatingAktMin != null && DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt != null)
                {
                  DatahubSummaryDto.OperatingMarginOperatingAktMin = DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt;
                }
              }
              else
              {
                DatahubSummaryDto.OperatingMarginOperatingAktMin = DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt;
              }

              if (DatahubSummaryDto.OperatingMarginOperatingAktMax != null)
              {
                if (DatahubSummaryDto.OperatingMarginOperatingAktMax < DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt && DatahubSummaryDto.OperatingMarginOperatingAktMax != null && DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt != null)
                {
                  DatahubSummaryDto.OperatingMarginOperatingAktMax = DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt;
                }
              }
              else
              {
                DatahubSummaryDto.OperatingMarginOperatingAktMax = DatahubSummaryDtoAverage[0].OperatingMarginOperatingAkt;
              }
            }

            // ReturnOnEquityProfitLoss follows the same seed-then-compare pattern. Two reports
            // with 12 and -4 leave the sum at 8, the minimum at -4 and the maximum at 12.
            if (DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss != null)
            {
              if (DatahubSummaryDtoSum.ReturnOnEquityProfitLoss != null)
              {
                DatahubSummaryDtoSum.ReturnOnEquityProfitLoss = DatahubSummaryDtoSum.ReturnOnEquityProfitLoss + DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss;
              }
              else
              {
                DatahubSummaryDtoSum.ReturnOnEquityProfitLoss = DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss;
              }

              if (DatahubSummaryDto.ReturnOnEquityProfitLossMin != null)
              {
                if (DatahubSummaryDto.ReturnOnEquityProfitLossMin > DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss && DatahubSummaryDto.ReturnOnEquityProfitLossMin != null && DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss != null)
                {
                  DatahubSummaryDto.ReturnOnEquityProfitLossMin = DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss;
                }
              }
              else
              {
                DatahubSummaryDto.ReturnOnEquityProfitLossMin = DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss;
              }

              if (DatahubSummaryDto.ReturnOnEquityProfitLossMax != null)
              {
                if (DatahubSummaryDto.ReturnOnEquityProfitLossMax < DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss && DatahubSummaryDto.ReturnOnEquityProfitLossMax != null && DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss != null)
                {
                  DatahubSummaryDto.ReturnOnEquityProfitLossMax = DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss;
                }
              }
              else
              {
                DatahubSummaryDto.ReturnOnEquityProfitLossMax = DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLoss;
              }
            }

            // EbitdaMargin values of 18, 22 and 20 end the year with a sum of 60, a minimum of 18
            // and a maximum of 22. Only the sum is divided later, while the minimum and maximum
            // stay exactly as this fold leaves them.
            if (DatahubSummaryDtoAverage[0].EbitdaMargin != null)
            {
              if (DatahubSummaryDtoSum.EbitdaMargin != null)
              {
                DatahubSummaryDtoSum.EbitdaMargin = DatahubSummaryDtoSum.EbitdaMargin + DatahubSummaryDtoAverage[0].EbitdaMargin;
              }
              else
              {
                DatahubSummaryDtoSum.EbitdaMargin = DatahubSummaryDtoAverage[0].EbitdaMargin;
              }

              if (DatahubSummaryDto.EbitdaMarginMin != null)
              {
                if (DatahubSummaryDto.EbitdaMarginMin > DatahubSummaryDtoAverage[0].EbitdaMargin && DatahubSummaryDto.EbitdaMarginMin != null && DatahubSummaryDtoAverage[0].EbitdaMargin != null)
                {
                  DatahubSummaryDto.EbitdaMarginMin = DatahubSummaryDtoAverage[0].EbitdaMargin;
                }
              }
              else
              {
                DatahubSummaryDto.EbitdaMarginMin = DatahubSummaryDtoAverage[0].EbitdaMargin;
              }

              if (DatahubSummaryDto.EbitdaMarginMax != null)
              {
                if (DatahubSummaryDto.EbitdaMarginMax < DatahubSummaryDtoAverage[0].EbitdaMargin && DatahubSummaryDto.EbitdaMarginMax != null && DatahubSummaryDtoAverage[0].EbitdaMargin != null)
                {
                  DatahubSummaryDto.EbitdaMarginMax = DatahubSummaryDtoAverage[0].EbitdaMargin;
                }
              }
              else
              {
                DatahubSummaryDto.EbitdaMarginMax = DatahubSummaryDtoAverage[0].EbitdaMargin;
              }
            }

            // A DividendYield of 0 is a value, not a missing one. It passes the null test, adds
            // nothing to the sum and can become the minimum, and if its count is 1 it still raises
            // the divisor used at the end of the year.
            if (DatahubSummaryDtoAverage[0].DividendYield != null)
            {
              if (DatahubSummaryDtoSum.DividendYield != null)
              {
                DatahubSummaryDtoSum.DividendYield = DatahubSummaryDtoSum.DividendYield + DatahubSummaryDtoAverage[0].DividendYield;
              }
              else
              {
                DatahubSummaryDtoSum.DividendYield = DatahubSummaryDtoAverage[0].DividendYield;
              }

              // For dividend yield the maximum is checked before the minimum. The order makes no
              // difference, because the two updates are independent.
              if (DatahubSummaryDto.DividendYieldMax != null)
              {
                // A stored maximum of 3 and a report value of 4 raise the maximum to 4, while a
                // value of 3 leaves it as it is.
                if (DatahubSummaryDto.DividendYieldMax < DatahubSummaryDtoAverage[0].DividendYield && DatahubSummaryDto.DividendYieldMax != null && DatahubSummaryDtoAverage[0].DividendYield != null)
                {
                  DatahubSummaryDto.DividendYieldMax = DatahubSummaryDtoAverage[0].DividendYield;
                }
              }
              else
              {
                DatahubSummaryDto.DividendYieldMax = DatahubSummaryDtoAverage[0].DividendYield;
              }

              if (DatahubSummaryDto.DividendYieldMin != null)
              {
                if (DatahubSummaryDto.DividendYieldMin > DatahubSummaryDtoAverage[0].DividendYield && DatahubSummaryDto.DividendYieldMin != null && DatahubSummaryDtoAverage[0].DividendYield != null)
                {
                  DatahubSummaryDto.DividendYieldMin = DatahubSummaryDtoAverage[0].DividendYield;
                }
              }
              else
              {
                DatahubSummaryDto.DividendYieldMin = DatahubSummaryDtoAverage[0].DividendYield;
              }
            }

            // RealDividendYield has its own sum, count and spread, kept apart from DividendYield.
            // A report may therefore add to one and not the other, and the two averages can differ
            // in how many reports they cover.
            if (DatahubSummaryDtoAverage[0].RealDividendYield != null)
            {
              if (DatahubSummaryDtoSum.RealDividendYield != null)
              {
                DatahubSummaryDtoSum.RealDividendYield = DatahubSummaryDtoSum.RealDividendYield + DatahubSummaryDtoAverage[0].RealDividendYield;
              }
              else
              {
                DatahubSummaryDtoSum.RealDividendYield = DatahubSummaryDtoAverage[0].RealDividendYield;
              }

              // The same maximum-then-minimum order is used for RealDividendYield as for
              // DividendYield.
              if (DatahubSummaryDto.RealDividendYieldMax != null)
              {
                if (DatahubSummaryDto.RealDividendYieldMax < DatahubSummaryDtoAverage[0].RealDividendYield && DatahubSummaryDto.RealDividendYieldMax != null && DatahubSummaryDtoAverage[0].RealDividendYield != null)
                {
                  DatahubSummaryDto.RealDividendYieldMax = DatahubSummaryDtoAverage[0].RealDividendYield;
                }
              }
              else
              {
                DatahubSummaryDto.RealDividendYieldMax = DatahubSummaryDtoAverage[0].RealDividendYield;
              }

              if (DatahubSummaryDto.RealDividendYieldMin != null)
              {
                if (DatahubSummaryDto.RealDividendYieldMin > DatahubSummaryDtoAverage[0].RealDividendYield && DatahubSummaryDto.RealDividendYieldMin != null && DatahubSummaryDtoAverage[0].RealDividendYield != null)
                {
                  DatahubSummaryDto.RealDividendYieldMin = DatahubSummaryDtoAverage[0].RealDividendYield;
                }
              }
              else
              {
                DatahubSummaryDto.RealDividendYieldMin = DatahubSummaryDtoAverage[0].RealDividendYield;
              }
            }

            // GrossProfitMargin values of 40, 35 and 45 end with a sum of 120, a minimum of 35 and
            // a maximum of 45.
            if (DatahubSummaryDtoAverage[0].GrossProfitMargin != null)
            {
              if (DatahubSummaryDtoSum.GrossProfitMargin != null)
              {
                DatahubSummaryDtoSum.GrossProfitMargin = DatahubSummaryDtoSum.GrossProfitMargin + DatahubSummaryDtoAverage[0].GrossProfitMargin;
              }
              else
              {
                DatahubSummaryDtoSum.GrossProfitMargin = DatahubSummaryDtoAverage[0].GrossProfitMargin;
              }

              if (DatahubSummaryDto.GrossProfitMarginMin != null)
              {
                if (DatahubSummaryDto.GrossProfitMarginMin > DatahubSummaryDtoAverage[0].GrossProfitMargin && DatahubSummaryDto.GrossProfitMarginMin != null && DatahubSummaryDtoAverage[0].GrossProfitMargin != null)
                {
                  DatahubSummaryDto.GrossProfitMarginMin = DatahubSummaryDtoAverage[0].GrossProfitMargin;
                }
              }
              else
              {
                DatahubSummaryDto.GrossProfitMarginMin = DatahubSummaryDtoAverage[0].GrossProfitMargin;
              }

              if (DatahubSummaryDto.GrossProfitMarginMax != null)
              {
                if (DatahubSummaryDto.GrossProfitMarginMax < DatahubSummaryDtoAverage[0].GrossProfitMargin && DatahubSummaryDto.GrossProfitMarginMax != null && DatahubSummaryDtoAverage[0].GrossProfitMargin != null)
                {
                  DatahubSummaryDto.GrossProfitMarginMax = DatahubSummaryDtoAverage[0].GrossProfitMargin;
                }
              }
              else
              {
                DatahubSummaryDto.GrossProfitMarginMax = DatahubSummaryDtoAverage[0].GrossProfitMargin;
              }
            }

            // InterestCoverageRatio values of 2 and 8 give a sum of 10, a minimum of 2 and a
            // maximum of 8. With a count of 2, the average set later is 5.
            if (DatahubSummaryDtoAverage[0].InterestCoverageRatio != null)
            {
              if (DatahubSummaryDtoSum.InterestCoverageRatio != null)
              {
                DatahubSummaryDtoSum.InterestCoverageRatio = DatahubSummaryDtoSum.InterestCoverageRatio + DatahubSummaryDtoAverage[0].InterestCoverageRatio;
              }
              else
              {
                DatahubSummaryDtoSum.InterestCoverageRatio = DatahubSummaryDtoAverage[0].InterestCoverageRatio;
              }

              if (DatahubSummaryDto.InterestCoverageRatioMin != null)
              {
                if (DatahubSummaryDto.InterestCoverageRatioMin > DatahubSummaryDtoAverage[0].InterestCoverageRatio && DatahubSummaryDto.InterestCoverageRatioMin != null && DatahubSummaryDtoAverage[0].InterestCoverageRatio != null)
                {
                  DatahubSummaryDto.InterestCoverageRatioMin = DatahubSummaryDtoAverage[0].InterestCoverageRatio;
                }
              }
              else
              {
                DatahubSummaryDto.InterestCoverageRatioMin = DatahubSummaryDtoAverage[0].InterestCoverageRatio;
              }

              if (DatahubSummaryDto.InterestCoverageRatioMax != null)
              {
                if (DatahubSummaryDto.InterestCoverageRatioMax < DatahubSummaryDtoAverage[0].InterestCoverageRatio && DatahubSummaryDto.InterestCoverageRatioMax != null && DatahubSummaryDtoAverage[0].InterestCoverageRatio != null)
                {
                  DatahubSummaryDto.InterestCoverageRatioMax = DatahubSummaryDtoAverage[0].InterestCoverageRatio;
                }
              }
              else
              {
                DatahubSummaryDto.InterestCoverageRatioMax = DatahubSummaryDtoAverage[0].InterestCoverageRatio;
              }
            }

            // FinancingRate1 and FinancingRate2 below are separate fields, each with its own sum,
            // count, minimum and maximum.
            if (DatahubSummaryDtoAverage[0].FinancingRate1 != null)
            {
              if (DatahubSummaryDtoSum.FinancingRate1 != null)
              {
                DatahubSummaryDtoSum.FinancingRate1 = DatahubSummaryDtoSum.FinancingRate1 + DatahubSummaryDtoAverage[0].FinancingRate1;
              }
              else
              {
                DatahubSummaryDtoSum.FinancingRate1 = DatahubSummaryDtoAverage[0].FinancingRate1;
              }

              if (DatahubSummaryDto.FinancingRate1Min != null)
              {
                if (DatahubSummaryDto.FinancingRate1Min > DatahubSummaryDtoAverage[0].FinancingRate1 && DatahubSummaryDto.FinancingRate1Min != null && DatahubSummaryDtoAverage[0].FinancingRate1 != null)
                {
                  DatahubSummaryDto.FinancingRate1Min = DatahubSummaryDtoAverage[0].FinancingRate1;
                }
              }
              else
              {
                DatahubSummaryDto.FinancingRate1Min = DatahubSummaryDtoAverage[0].FinancingRate1;
              }

              if (DatahubSummaryDto.FinancingRate1Max != null)
              {
                if (DatahubSummaryDto.FinancingRate1Max < DatahubSummaryDtoAverage[0].FinancingRate1 && DatahubSummaryDto.FinancingRate1Max != null && DatahubSummaryDtoAverage[0].FinancingRate1 != null)
                {
                  DatahubSummaryDto.FinancingRate1Max = DatahubSummaryDtoAverage[0].FinancingRate1;
                }
              }
              else
              {
                DatahubSummaryDto.FinancingRate1Max = DatahubSummaryDtoAverage[0].FinancingRate1;
              }
            }

            // A single report with a FinancingRate2 of 0.6 seeds the sum, the minimum and the
            // maximum all at 0.6, since all three start null on the fresh objects.
            if (DatahubSummaryDtoAverage[0].FinancingRate2 != null)
            {
              if (DatahubSummaryDtoSum.FinancingRate2 != null)
              {
                DatahubSummaryDtoSum.FinancingRate2 = DatahubSummaryDtoSum.FinancingRate2 + DatahubSummaryDtoAverage[0].FinancingRate2;
              }
              else
              {
                DatahubSummaryDtoSum.FinancingRate2 = DatahubSummaryDtoAverage[0].FinancingRate2;
              }

              if (DatahubSummaryDto.FinancingRate2Min != null)
              {
                if (DatahubSummaryDto.FinancingRate2Min > DatahubSummaryDtoAverage[0].FinancingRate2 && DatahubSummaryDto.FinancingRate2Min != null && DatahubSummaryDtoAverage[0].FinancingRate2 != null)
                {
                  DatahubSummaryDto.FinancingRate2Min = DatahubSummaryDtoAverage[0].FinancingRate2;
                }
              }
              else
              {
                DatahubSummaryDto.FinancingRate2Min = DatahubSummaryDtoAverage[0].FinancingRate2;
              }

              if (DatahubSummaryDto.FinancingRate2Max != null)
              {
                if (DatahubSummaryDto.FinancingRate2Max < DatahubSummaryDtoAverage[0].FinancingRate2 && DatahubSummaryDto.FinancingRate2Max != null && DatahubSummaryDtoAverage[0].FinancingRate2 != null)
                {
                  DatahubSummaryDto.FinancingRate2Max = DatahubSummaryDtoAverage[0].FinancingRate2;
                }
              }
              else
              {
                DatahubSummaryDto.FinancingRate2Max = DatahubSummaryDtoAverage[0].FinancingRate2;
              }
            }

            // Unlike LiquidityRatio1 and LiquidityRatio2, which are only summed, LiquidityRatio3
            // also gets a minimum and maximum.
            if (DatahubSummaryDtoAverage[0].LiquidityRatio3 != null)
            {
              if (DatahubSummaryDtoSum.LiquidityRatio3 != null)
              {
                DatahubSummaryDtoSum.LiquidityRatio3 = DatahubSummaryDtoSum.LiquidityRatio3 + DatahubSummaryDtoAverage[0].LiquidityRatio3;
              }
              else
              {
                DatahubSummaryDtoSum.LiquidityRatio3 = DatahubSummaryDtoAverage[0].LiquidityRatio3;
              }

              if (DatahubSummaryDto.LiquidityRatio3Min != null)
              {
                if (DatahubSummaryDto.LiquidityRatio3Min > DatahubSummaryDtoAverage[0].LiquidityRatio3 && DatahubSummaryDto.LiquidityRatio3Min != null && DatahubSummaryDtoAverage[0].LiquidityRatio3 != null)
                {
                  DatahubSummaryDto.LiquidityRatio3Min = DatahubSummaryDtoAverage[0].LiquidityRatio3;
                }
              }
              else
              {
                DatahubSummaryDto.LiquidityRatio3Min = DatahubSummaryDtoAverage[0].LiquidityRatio3;
              }

              if (DatahubSummaryDto.LiquidityRatio3Max != null)
              {
                if (DatahubSummaryDto.LiquidityRatio3Max < DatahubSummaryDtoAverage[0].LiquidityRatio3 && DatahubSummaryDto.LiquidityRatio3Max != null && DatahubSummaryDtoAverage[0].LiquidityRatio3 != null)
                {
                  DatahubSummaryDto.LiquidityRatio3Max = DatahubSummaryDtoAverage[0].LiquidityRatio3;
                }
              }
              else
              {
                DatahubSummaryDto.LiquidityRatio3Max = DatahubSummaryDtoAverage[0].LiquidityRatio3;
              }
            }

            // AssetTurnoverAarsRatio is kept apart from AssetTurnoverRatio, which is summed near
            // the top without a minimum or maximum.
            if (DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio != null)
            {
              if (DatahubSummaryDtoSum.AssetTurnoverAarsRatio != null)
              {
                DatahubSummaryDtoSum.AssetTurnoverAarsRatio = DatahubSummaryDtoSum.AssetTurnoverAarsRatio + DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio;
              }
              else
              {
                DatahubSummaryDtoSum.AssetTurnoverAarsRatio = DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio;
              }

              if (DatahubSummaryDto.AssetTurnoverAarsRatioMin != null)
              {
                if (DatahubSummaryDto.AssetTurnoverAarsRatioMin > DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio && DatahubSummaryDto.AssetTurnoverAarsRatioMin != null && DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio != null)
                {
                  DatahubSummaryDto.AssetTurnoverAarsRatioMin = DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio;
                }
              }
              else
              {
                DatahubSummaryDto.AssetTurnoverAarsRatioMin = DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio;
              }

              if (DatahubSummaryDto.AssetTurnoverAarsRatioMax != null)
              {
                if (DatahubSummaryDto.AssetTurnoverAarsRatioMax < DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio && DatahubSummaryDto.AssetTurnoverAarsRatioMax != null && DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio != null)
                {
                  DatahubSummaryDto.AssetTurnoverAarsRatioMax = DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio;
                }
              }
              else
              {
                DatahubSummaryDto.AssetTurnoverAarsRatioMax = DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatio;
              }
            }

            // NetInterestBearingDebt is distinct from NetDebt above. Only this one keeps a minimum
            // and maximum, and negative values take part in both comparisons just as positive ones
            // do.
            if (DatahubSummaryDtoAverage[0].NetInterestBearingDebt != null)
            {
              if (DatahubSummaryDtoSum.NetInterestBearingDebt != null)
              {
                DatahubSummaryDtoSum.NetInterestBearingDebt = DatahubSummaryDtoSum.NetInterestBearingDebt + DatahubSummaryDtoAverage[0].NetInterestBearingDebt;
              }
              else
              {
                DatahubSummaryDtoSum.NetInterestBearingDebt = DatahubSummaryDtoAverage[0].NetInterestBearingDebt;
              }

              if (DatahubSummaryDto.NetInterestBearingDebtMin != null)
              {
                if (DatahubSummaryDto.NetInterestBearingDebtMin > DatahubSummaryDtoAverage[0].NetInterestBearingDebt && DatahubSummaryDto.NetInterestBearingDebtMin != null && DatahubSummaryDtoAverage[0].NetInterestBearingDebt != null)
                {
                  DatahubSummaryDto.NetInterestBearingDebtMin = DatahubSummaryDtoAverage[0].NetInterestBearingDebt;
                }
              }
              else
              {
                DatahubSummaryDto.NetInterestBearingDebtMin = DatahubSummaryDtoAverage[0].NetInterestBearingDebt;
              }

              if (DatahubSummaryDto.NetInterestBearingDebtMax != null)
              {
                if (DatahubSummaryDto.NetInterestBearingDebtMax < DatahubSummaryDtoAverage[0].NetInterestBearingDebt && DatahubSummaryDto.NetInterestBearingDebtMax != null && DatahubSummaryDtoAverage[0].NetInterestBearingDebt != null)
                {
                  DatahubSummaryDto.NetInterestBearingDebtMax = DatahubSummaryDtoAverage[0].NetInterestBearingDebt;
                }
              }
              else
              {
                DatahubSummaryDto.NetInterestBearingDebtMax = DatahubSummaryDtoAverage[0].NetInterestBearingDebt;
              }
            }

            // ReturnOnInvestment2 values of 7, 9 and 5 give a sum of 21, a minimum of 5 and a
            // maximum of 9.
            if (DatahubSummaryDtoAverage[0].ReturnOnInvestment2 != null)
            {
              if (DatahubSummaryDtoSum.ReturnOnInvestment2 != null)
              {
                DatahubSummaryDtoSum.ReturnOnInvestment2 = DatahubSummaryDtoSum.ReturnOnInvestment2 + DatahubSummaryDtoAverage[0].ReturnOnInvestment2;
              }
              else
              {
                DatahubSummaryDtoSum.ReturnOnInvestment2 = DatahubSummaryDtoAverage[0].ReturnOnInvestment2;
              }

              if (DatahubSummaryDto.ReturnOnInvestment2Min != null)
              {
                if (DatahubSummaryDto.ReturnOnInvestment2Min > DatahubSummaryDtoAverage[0].ReturnOnInvestment2 && DatahubSummaryDto.ReturnOnInvestment2Min != null && DatahubSummaryDtoAverage[0].ReturnOnInvestment2 != null)
                {
                  DatahubSummaryDto.ReturnOnInvestment2Min = DatahubSummaryDtoAverage[0].ReturnOnInvestment2;
                }
              }
              else
              {
                DatahubSummaryDto.ReturnOnInvestment2Min = DatahubSummaryDtoAverage[0].ReturnOnInvestment2;
              }

              if (DatahubSummaryDto.ReturnOnInvestment2Max != null)
              {
                if (DatahubSummaryDto.ReturnOnInvestment2Max < DatahubSummaryDtoAverage[0].ReturnOnInvestment2 && DatahubSummaryDto.ReturnOnInvestment2Max != null && DatahubSummaryDtoAverage[0].ReturnOnInvestment2 != null)
                {
                  DatahubSummaryDto.ReturnOnInvestment2Max = DatahubSummaryDtoAverage[0].ReturnOnInvestment2;
                }
              }
              else
              {
                DatahubSummaryDto.ReturnOnInvestment2Max = DatahubSummaryDtoAverage[0].ReturnOnInvestment2;
              }
            }

            // ShorttermLiabilities goes through the same comparisons as the ratios. Its minimum
            // and maximum are therefore the raw per-report values the calculation returns, with no
            // scaling applied here.
            if (DatahubSummaryDtoAverage[0].ShorttermLiabilities != null)
            {
              if (DatahubSummaryDtoSum.ShorttermLiabilities != null)
              {
                DatahubSummaryDtoSum.ShorttermLiabilities = DatahubSummaryDtoSum.ShorttermLiabilities + DatahubSummaryDtoAverage[0].ShorttermLiabilities;
              }
              else
              {
                DatahubSummaryDtoSum.ShorttermLiabilities = DatahubSummaryDtoAverage[0].ShorttermLiabilities;
              }

              if (DatahubSummaryDto.ShorttermLiabilitiesMin != null)
              {
                if (DatahubSummaryDto.ShorttermLiabilitiesMin > DatahubSummaryDtoAverage[0].ShorttermLiabilities && DatahubSummaryDto.ShorttermLiabilitiesMin != null && DatahubSummaryDtoAverage[0].ShorttermLiabilities != null)
                {
                  DatahubSummaryDto.ShorttermLiabilitiesMin = DatahubSummaryDtoAverage[0].ShorttermLiabilities;
                }
              }
              else
              {
                DatahubSummaryDto.ShorttermLiabilitiesMin = DatahubSummaryDtoAverage[0].ShorttermLiabilities;
              }

              if (DatahubSummaryDto.ShorttermLiabilitiesMax != null)
              {
                if (DatahubSummaryDto.ShorttermLiabilitiesMax < DatahubSummaryDtoAverage[0].ShorttermLiabilities && DatahubSummaryDto.ShorttermLiabilitiesMax != null && DatahubSummaryDtoAverage[0].ShorttermLiabilities != null)
                {
                  DatahubSummaryDto.ShorttermLiabilitiesMax = DatahubSummaryDtoAverage[0].ShorttermLiabilities;
                }
              }
              else
              {
                DatahubSummaryDto.ShorttermLiabilitiesMax = DatahubSummaryDtoAverage[0].ShorttermLiabilities;
              }
            }

            // LiquidityRatio1Aars keeps its own spread, as do LiquidityRatio2Aars and
            // DaysCreditDebtorsAars below, while LiquidityRatio1 above keeps only a sum.
            if (DatahubSummaryDtoAverage[0].LiquidityRatio1Aars != null)
            {
              if (DatahubSummaryDtoSum.LiquidityRatio1Aars != null)
              {
                DatahubSummaryDtoSum.LiquidityRatio1Aars = DatahubSummaryDtoSum.LiquidityRatio1Aars + DatahubSummaryDtoAverage[0].LiquidityRatio1Aars;
              }
              else
              {
                DatahubSummaryDtoSum.LiquidityRatio1Aars = DatahubSummaryDtoAverage[0].LiquidityRatio1Aars;
              }

              if (DatahubSummaryDto.LiquidityRatio1AarsMin != null)
              {
                if (DatahubSummaryDto.LiquidityRatio1AarsMin > DatahubSummaryDtoAverage[0].LiquidityRatio1Aars && DatahubSummaryDto.LiquidityRatio1AarsMin != null && DatahubSummaryDtoAverage[0].LiquidityRatio1Aars != null)
                {
                  DatahubSummaryDto.LiquidityRatio1AarsMin = DatahubSummaryDtoAverage[0].LiquidityRatio1Aars;
                }
              }
              else
              {
                DatahubSummaryDto.LiquidityRatio1AarsMin = DatahubSummaryDtoAverage[0].LiquidityRatio1Aars;
              }

              if (DatahubSummaryDto.LiquidityRatio1AarsMax != null)
              {
                if (DatahubSummaryDto.LiquidityRatio1AarsMax < DatahubSummaryDtoAverage[0].LiquidityRatio1Aars && DatahubSummaryDto.LiquidityRatio1AarsMax != null && DatahubSummaryDtoAverage[0].LiquidityRatio1Aars != null)
                {
                  DatahubSummaryDto.LiquidityRatio1AarsMax = DatahubSummaryDtoAverage[0].LiquidityRatio1Aars;
                }
              }
              else
              {
                DatahubSummaryDto.LiquidityRatio1AarsMax = DatahubSummaryDtoAverage[0].LiquidityRatio1Aars;
              }
            }

            // LiquidityRatio2Aars values of 1.2 and 0.8 leave the sum at 2.0, the minimum at 0.8
            // and the maximum at 1.2.
            if (DatahubSummaryDtoAverage[0].LiquidityRatio2Aars != null)
            {
              if (DatahubSummaryDtoSum.LiquidityRatio2Aars != null)
              {
                DatahubSummaryDtoSum.LiquidityRatio2Aars = DatahubSummaryDtoSum.LiquidityRatio2Aars + DatahubSummaryDtoAverage[0].LiquidityRatio2Aars;
              }
              else
              {
                DatahubSummaryDtoSum.LiquidityRatio2Aars = DatahubSummaryDtoAverage[0].LiquidityRatio2Aars;
              }

              if (DatahubSummaryDto.LiquidityRatio2AarsMin != null)
              {
                if (DatahubSummaryDto.LiquidityRatio2AarsMin > DatahubSummaryDtoAverage[0].LiquidityRatio2Aars && DatahubSummaryDto.LiquidityRatio2AarsMin != null && DatahubSummaryDtoAverage[0].LiquidityRatio2Aars != null)
                {
                  DatahubSummaryDto.LiquidityRatio2AarsMin = DatahubSummaryDtoAverage[0].LiquidityRatio2Aars;
                }
              }
              else
              {
                DatahubSummaryDto.LiquidityRatio2AarsMin = DatahubSummaryDtoAverage[0].LiquidityRatio2Aars;
              }

              if (DatahubSummaryDto.LiquidityRatio2AarsMax != null)
              {
                if (DatahubSummaryDto.LiquidityRatio2AarsMax < DatahubSummaryDtoAverage[0].LiquidityRatio2Aars && DatahubSummaryDto.LiquidityRatio2AarsMax != null && DatahubSummaryDtoAverage[0].LiquidityRatio2Aars != null)
                {
                  DatahubSummaryDto.LiquidityRatio2AarsMax = DatahubSummaryDtoAverage[0].LiquidityRatio2Aars;
                }
              }
              else
              {
                DatahubSummaryDto.LiquidityRatio2AarsMax = DatahubSummaryDtoAverage[0].LiquidityRatio2Aars;
              }
            }

            // For DaysCreditDebtorsAars values of 30, 45 and 30, the sum is 105 and the maximum is
            // 45. The minimum stays at 30 when the second 30 arrives, because the strict
            // comparison sees no change.
            if (DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars != null)
            {
              if (DatahubSummaryDtoSum.DaysCreditDebtorsAars != null)
              {
                DatahubSummaryDtoSum.DaysCreditDebtorsAars = DatahubSummaryDtoSum.DaysCreditDebtorsAars + DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars;
              }
              else
              {
                DatahubSummaryDtoSum.DaysCreditDebtorsAars = DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars;
              }

              if (DatahubSummaryDto.DaysCreditDebtorsAarsMin != null)
              {
                if (DatahubSummaryDto.DaysCreditDebtorsAarsMin > DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars && DatahubSummaryDto.DaysCreditDebtorsAarsMin != null && DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars != null)
                {
                  DatahubSummaryDto.DaysCreditDebtorsAarsMin = DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars;
                }
              }
              else
              {
                DatahubSummaryDto.DaysCreditDebtorsAarsMin = DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars;
              }

              if (DatahubSummaryDto.DaysCreditDebtorsAarsMax != null)
              {
                if (DatahubSummaryDto.DaysCreditDebtorsAarsMax < DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars && DatahubSummaryDto.DaysCreditDebtorsAarsMax != null && DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars != null)
                {
                  DatahubSummaryDto.DaysCreditDebtorsAarsMax = DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars;
                }
              }
              else
              {
                DatahubSummaryDto.DaysCreditDebtorsAarsMax = DatahubSummaryDtoAverage[0].DaysCreditDebtorsAars;
              }
            }

            // CashRevenue follows the same pattern. A report with a CashRevenue of 0 passes the
            // null test and can set the minimum to 0.
            if (DatahubSummaryDtoAverage[0].CashRevenue != null)
            {
              if (DatahubSummaryDtoSum.CashRevenue != null)
              {
                DatahubSummaryDtoSum.CashRevenue = DatahubSummaryDtoSum.CashRevenue + DatahubSummaryDtoAverage[0].CashRevenue;
              }
              else
              {
                DatahubSummaryDtoSum.CashRevenue = DatahubSummaryDtoAverage[0].CashRevenue;
              }

              if (DatahubSummaryDto.CashRevenueMin != null)
              {
                if (DatahubSummaryDto.CashRevenueMin > DatahubSummaryDtoAverage[0].CashRevenue && DatahubSummaryDto.CashRevenueMin != null && DatahubSummaryDtoAverage[0].CashRevenue != null)
                {
                  DatahubSummaryDto.CashRevenueMin = DatahubSummaryDtoAverage[0].CashRevenue;
                }
              }
              else
              {
                DatahubSummaryDto.CashRevenueMin = DatahubSummaryDtoAverage[0].CashRevenue;
              }

              if (DatahubSummaryDto.CashRevenueMax != null)
              {
                if (DatahubSummaryDto.CashRevenueMax < DatahubSummaryDtoAverage[0].CashRevenue && DatahubSummaryDto.CashRevenueMax != null && DatahubSummaryDtoAverage[0].CashRevenue != null)
                {
                  DatahubSummaryDto.CashRevenueMax = DatahubSummaryDtoAverage[0].CashRevenue;
                }
              }
              else
              {
                DatahubSummaryDto.CashRevenueMax = DatahubSummaryDtoAverage[0].CashRevenue;
              }
            }

            // NetWorkindCapital is separate from WorkingCapital above. Only NetWorkindCapital
            // keeps a minimum and maximum, and the two have separate counts.
            if (DatahubSummaryDtoAverage[0].NetWorkindCapital != null)
            {
              if (DatahubSummaryDtoSum.NetWorkindCapital != null)
              {
                DatahubSummaryDtoSum.NetWorkindCapital = DatahubSummaryDtoSum.NetWorkindCapital + DatahubSummaryDtoAverage[0].NetWorkindCapital;
              }
              else
              {
                DatahubSummaryDtoSum.NetWorkindCapital = DatahubSummaryDtoAverage[0].NetWorkindCapital;
              }

              if (DatahubSummaryDto.NetWorkindCapitalMin != null)
              {
                if (DatahubSummaryDto.NetWorkindCapitalMin > DatahubSummaryDtoAverage[0].NetWorkindCapital && DatahubSummaryDto.NetWorkindCapitalMin != null && DatahubSummaryDtoAverage[0].NetWorkindCapital != null)
                {
                  DatahubSummaryDto.NetWorkindCapitalMin = DatahubSummaryDtoAverage[0].NetWorkindCapital;
                }
              }
              else
              {
                DatahubSummaryDto.NetWorkindCapitalMin = DatahubSummaryDtoAverage[0].NetWorkindCapital;
              }

              if (DatahubSummaryDto.NetWorkindCapitalMax != null)
              {
                if (DatahubSummaryDto.NetWorkindCapitalMax < DatahubSummaryDtoAverage[0].NetWorkindCapital && DatahubSummaryDto.NetWorkindCapitalMax != null && DatahubSummaryDtoAverage[0].NetWorkindCapital != null)
                {
                  DatahubSummaryDto.NetWorkindCapitalMax = DatahubSummaryDtoAverage[0].NetWorkindCapital;
                }
              }
              else
              {
                DatahubSummaryDto.NetWorkindCapitalMax = DatahubSummaryDtoAverage[0].NetWorkindCapital;
              }
            }

            // InnerValue values of 100 and 140 give a sum of 240, a minimum of 100 and a maximum
            // of 140.
            if (DatahubSummaryDtoAverage[0].InnerValue != null)
            {
              if (DatahubSummaryDtoSum.InnerValue != null)
              {
                DatahubSummaryDtoSum.InnerValue = DatahubSummaryDtoSum.InnerValue + DatahubSummaryDtoAverage[0].InnerValue;
              }
              else
              {
                DatahubSummaryDtoSum.InnerValue = DatahubSummaryDtoAverage[0].InnerValue;
              }

              if (DatahubSummaryDto.InnerValueMin != null)
              {
                if (DatahubSummaryDto.InnerValueMin > DatahubSummaryDtoAverage[0].InnerValue && DatahubSummaryDto.InnerValueMin != null && DatahubSummaryDtoAverage[0].InnerValue != null)
                {
                  DatahubSummaryDto.InnerValueMin = DatahubSummaryDtoAverage[0].InnerValue;
                }
              }
              else
              {
                DatahubSummaryDto.InnerValueMin = DatahubSummaryDtoAverage[0].InnerValue;
              }

              if (DatahubSummaryDto.InnerValueMax != null)
              {
                if (DatahubSummaryDto.InnerValueMax < DatahubSummaryDtoAverage[0].InnerValue && DatahubSummaryDto.InnerValueMax != null && DatahubSummaryDtoAverage[0].InnerValue != null)
                {
                  DatahubSummaryDto.InnerValueMax = DatahubSummaryDtoAverage[0].InnerValue;
                }
              }
              else
              {
                DatahubSummaryDto.InnerValueMax = DatahubSummaryDtoAverage[0].InnerValue;
              }
            }

            // CompagnyGearing has its own sum and spread, apart from Gearing above and
            // FinancialGearing below.
            if (DatahubSummaryDtoAverage[0].CompagnyGearing != null)
            {
              if (DatahubSummaryDtoSum.CompagnyGearing != null)
              {
                DatahubSummaryDtoSum.CompagnyGearing = DatahubSummaryDtoSum.CompagnyGearing + DatahubSummaryDtoAverage[0].CompagnyGearing;
              }
              else
              {
                DatahubSummaryDtoSum.CompagnyGearing = DatahubSummaryDtoAverage[0].CompagnyGearing;
              }

              if (DatahubSummaryDto.CompagnyGearingMin != null)
              {
                if (DatahubSummaryDto.CompagnyGearingMin > DatahubSummaryDtoAverage[0].CompagnyGearing && DatahubSummaryDto.CompagnyGearingMin != null && DatahubSummaryDtoAverage[0].CompagnyGearing != null)
                {
                  DatahubSummaryDto.CompagnyGearingMin = DatahubSummaryDtoAverage[0].CompagnyGearing;
                }
              }
              else
              {
                DatahubSummaryDto.CompagnyGearingMin = DatahubSummaryDtoAverage[0].CompagnyGearing;
              }

              if (DatahubSummaryDto.CompagnyGearingMax != null)
              {
                if (DatahubSummaryDto.CompagnyGearingMax < DatahubSummaryDtoAverage[0].CompagnyGearing && DatahubSummaryDto.CompagnyGearingMax != null && DatahubSummaryDtoAverage[0].CompagnyGearing != null)
                {
                  DatahubSummaryDto.CompagnyGearingMax = DatahubSummaryDtoAverage[0].CompagnyGearing;
                }
              }
              else
              {
                DatahubSummaryDto.CompagnyGearingMax = DatahubSummaryDtoAverage[0].CompagnyGearing;
              }
            }

            // DebtFactor values of 2.5 and 1.5 end with a minimum of 1.5 and a maximum of 2.5. The
            // final minimum and maximum do not depend on the order in which the reports arrive.
            if (DatahubSummaryDtoAverage[0].DebtFactor != null)
            {
              if (DatahubSummaryDtoSum.DebtFactor != null)
              {
                DatahubSummaryDtoSum.DebtFactor = DatahubSummaryDtoSum.DebtFactor + DatahubSummaryDtoAverage[0].DebtFactor;
              }
              else
              {
                DatahubSummaryDtoSum.DebtFactor = DatahubSummaryDtoAverage[0].DebtFactor;
              }

              if (DatahubSummaryDto.DebtFactorMin != null)
              {
                if (DatahubSummaryDto.DebtFactorMin > DatahubSummaryDtoAverage[0].DebtFactor && DatahubSummaryDto.DebtFactorMin != null && DatahubSummaryDtoAverage[0].DebtFactor != null)
                {
                  DatahubSummaryDto.DebtFactorMin = DatahubSummaryDtoAverage[0].DebtFactor;
                }
              }
              else
              {
                DatahubSummaryDto.DebtFactorMin = DatahubSummaryDtoAverage[0].DebtFactor;
              }

              if (DatahubSummaryDto.DebtFactorMax != null)
              {
                if (DatahubSummaryDto.DebtFactorMax < DatahubSummaryDtoAverage[0].DebtFactor && DatahubSummaryDto.DebtFactorMax != null && DatahubSummaryDtoAverage[0].DebtFactor != null)
                {
                  DatahubSummaryDto.DebtFactorMax = DatahubSummaryDtoAverage[0].DebtFactor;
                }
              }
              else
              {
                DatahubSummaryDto.DebtFactorMax = DatahubSummaryDtoAverage[0].DebtFactor;
              }
            }

            // The employee count goes through the same sum and average path as the ratios.
            if (DatahubSummaryDtoAverage[0].NumberOfEmployees != null)
            {
              // Employee counts of 10 and 30 from two reports give a sum of 40, a minimum of 10
              // and a maximum of 30.
              if (DatahubSummaryDtoSum.NumberOfEmployees != null)
              {
                DatahubSummaryDtoSum.NumberOfEmployees = DatahubSummaryDtoSum.NumberOfEmployees + DatahubSummaryDtoAverage[0].NumberOfEmployees;
              }
              else
              {
                DatahubSummaryDtoSum.NumberOfEmployees = DatahubSummaryDtoAverage[0].NumberOfEmployees;
              }

              if (DatahubSummaryDto.NumberOfEmployeesMin != null)
              {
                if (DatahubSummaryDto.NumberOfEmployeesMin > DatahubSummaryDtoAverage[0].NumberOfEmployees && DatahubSummaryDto.NumberOfEmployeesMin != null && DatahubSummaryDtoAverage[0].NumberOfEmployees != null)
                {
                  DatahubSummaryDto.NumberOfEmployeesMin = DatahubSummaryDtoAverage[0].NumberOfEmployees;
                }
              }
              else
              {
                DatahubSummaryDto.NumberOfEmployeesMin = DatahubSummaryDtoAverage[0].NumberOfEmployees;
              }

              if (DatahubSummaryDto.NumberOfEmployeesMax != null)
              {
                if (DatahubSummaryDto.NumberOfEmployeesMax < DatahubSummaryDtoAverage[0].NumberOfEmployees && DatahubSummaryDto.NumberOfEmployeesMax != null && DatahubSummaryDtoAverage[0].NumberOfEmployees != null)
                {
                  DatahubSummaryDto.NumberOfEmployeesMax = DatahubSummaryDtoAverage[0].NumberOfEmployees;
                }
              }
              else
              {
                DatahubSummaryDto.NumberOfEmployeesMax = DatahubSummaryDtoAverage[0].NumberOfEmployees;
              }
            }

            // EmployeeBenefitsExOfRevenue values of 25 and 35 give a sum of 60, a minimum of 25
            // and a maximum of 35.
            if (DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue != null)
            {
              if (DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenue != null)
              {
                DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenue = DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenue + DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue;
              }
              else
              {
                DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenue = DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue;
              }

              if (DatahubSummaryDto.EmployeeBenefitsExOfRevenueMin != null)
              {
                if (DatahubSummaryDto.EmployeeBenefitsExOfRevenueMin > DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue && DatahubSummaryDto.EmployeeBenefitsExOfRevenueMin != null && DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue != null)
                {
                  DatahubSummaryDto.EmployeeBenefitsExOfRevenueMin = DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue;
                }
              }
              else
              {
                DatahubSummaryDto.EmployeeBenefitsExOfRevenueMin = DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue;
              }

              if (DatahubSummaryDto.EmployeeBenefitsExOfRevenueMax != null)
              {
                if (DatahubSummaryDto.EmployeeBenefitsExOfRevenueMax < DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue && DatahubSummaryDto.EmployeeBenefitsExOfRevenueMax != null && DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue != null)
                {
                  DatahubSummaryDto.EmployeeBenefitsExOfRevenueMax = DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue;
                }
              }
              else
              {
                DatahubSummaryDto.EmployeeBenefitsExOfRevenueMax = DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenue;
              }
            }

            // RevenuePerEmployee is taken from the calculation per report, so this sum adds up
            // per-report ratios. The later average is their plain mean, not total revenue divided
            // by total employees across the reports.
            if (DatahubSummaryDtoAverage[0].RevenuePerEmployee != null)
            {
              if (DatahubSummaryDtoSum.RevenuePerEmployee != null)
              {
                DatahubSummaryDtoSum.RevenuePerEmployee = DatahubSummaryDtoSum.RevenuePerEmployee + DatahubSummaryDtoAverage[0].RevenuePerEmployee;
              }
              else
              {
                DatahubSummaryDtoSum.RevenuePerEmployee = DatahubSummaryDtoAverage[0].RevenuePerEmployee;
              }

              if (DatahubSummaryDto.RevenuePerEmployeeMin != null)
              {
                if (DatahubSummaryDto.RevenuePerEmployeeMin > DatahubSummaryDtoAverage[0].RevenuePerEmployee && DatahubSummaryDto.RevenuePerEmployeeMin != null && DatahubSummaryDtoAverage[0].RevenuePerEmployee != null)
                {
                  DatahubSummaryDto.RevenuePerEmployeeMin = DatahubSummaryDtoAverage[0].RevenuePerEmployee;
                }
              }
              else
              {
                DatahubSummaryDto.RevenuePerEmployeeMin = DatahubSummaryDtoAverage[0].RevenuePerEmployee;
              }

              if (DatahubSummaryDto.RevenuePerEmployeeMax != null)
              {
                if (DatahubSummaryDto.RevenuePerEmployeeMax < DatahubSummaryDtoAverage[0].RevenuePerEmployee && DatahubSummaryDto.RevenuePerEmployeeMax != null && DatahubSummaryDtoAverage[0].RevenuePerEmployee != null)
                {
                  DatahubSummaryDto.RevenuePerEmployeeMax = DatahubSummaryDtoAverage[0].RevenuePerEmployee;
                }
              }
              else
              {
                DatahubSummaryDto.RevenuePerEmployeeMax = DatahubSummaryDtoAverage[0].RevenuePerEmployee;
              }
            }

            // A report with a FinancialGearing of -0.2 that follows one with 0.4 lowers the
            // minimum to -0.2, leaves the maximum at 0.4 and brings the sum to 0.2.
            if (DatahubSummaryDtoAverage[0].FinancialGearing != null)
            {
              if (DatahubSummaryDtoSum.FinancialGearing != null)
              {
                DatahubSummaryDtoSum.FinancialGearing = DatahubSummaryDtoSum.FinancialGearing + DatahubSummaryDtoAverage[0].FinancialGearing;
              }
              else
              {
                DatahubSummaryDtoSum.FinancialGearing = DatahubSummaryDtoAverage[0].FinancialGearing;
              }

              if (DatahubSummaryDto.FinancialGearingMin != null)
              {
                if (DatahubSummaryDto.FinancialGearingMin > DatahubSummaryDtoAverage[0].FinancialGearing && DatahubSummaryDto.FinancialGearingMin != null && DatahubSummaryDtoAverage[0].FinancialGearing != null)
                {
                  DatahubSummaryDto.FinancialGearingMin = DatahubSummaryDtoAverage[0].FinancialGearing;
                }
              }
              else
              {
                DatahubSummaryDto.FinancialGearingMin = DatahubSummaryDtoAverage[0].FinancialGearing;
              }

              if (DatahubSummaryDto.FinancialGearingMax != null)
              {
                if (DatahubSummaryDto.FinancialGearingMax < DatahubSummaryDtoAverage[0].FinancialGearing && DatahubSummaryDto.FinancialGearingMax != null && DatahubSummaryDtoAverage[0].FinancialGearing != null)
                {
                  DatahubSummaryDto.FinancialGearingMax = DatahubSummaryDtoAverage[0].FinancialGearing;
                }
              }
              else
              {
                DatahubSummaryDto.FinancialGearingMax = DatahubSummaryDtoAverage[0].FinancialGearing;
              }
            }

            // CurrentAssetsOfAssets values of 0.3, 0.5 and 0.4 end with a sum of 1.2, a minimum of
            // 0.3 and a maximum of 0.5.
            if (DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets != null)
            {
              if (DatahubSummaryDtoSum.CurrentAssetsOfAssets != null)
              {
                DatahubSummaryDtoSum.CurrentAssetsOfAssets = DatahubSummaryDtoSum.CurrentAssetsOfAssets + DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets;
              }
              else
              {
                DatahubSummaryDtoSum.CurrentAssetsOfAssets = DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets;
              }

              if (DatahubSummaryDto.CurrentAssetsOfAssetsMin != null)
              {
                if (DatahubSummaryDto.CurrentAssetsOfAssetsMin > DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets && DatahubSummaryDto.CurrentAssetsOfAssetsMin != null && DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets != null)
                {
                  DatahubSummaryDto.CurrentAssetsOfAssetsMin = DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets;
                }
              }
              else
              {
                DatahubSummaryDto.CurrentAssetsOfAssetsMin = DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets;
              }

              if (DatahubSummaryDto.CurrentAssetsOfAssetsMax != null)
              {
                if (DatahubSummaryDto.CurrentAssetsOfAssetsMax < DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets && DatahubSummaryDto.CurrentAssetsOfAssetsMax != null && DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets != null)
                {
                  DatahubSummaryDto.CurrentAssetsOfAssetsMax = DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets;
                }
              }
              else
              {
                DatahubSummaryDto.CurrentAssetsOfAssetsMax = DatahubSummaryDtoAverage[0].CurrentAssetsOfAssets;
              }
            }

            // LongtermAssetFinancing is the last metric folded in for each report. The count
            // additions that follow run after it, still inside the null test on the calculation
            // result.
            if (DatahubSummaryDtoAverage[0].LongtermAssetFinancing != null)
            {
              if (DatahubSummaryDtoSum.LongtermAssetFinancing != null)
              {
                DatahubSummaryDtoSum.LongtermAssetFinancing = DatahubSummaryDtoSum.LongtermAssetFinancing + DatahubSummaryDtoAverage[0].LongtermAssetFinancing;
              }
              else
              {
                DatahubSummaryDtoSum.LongtermAssetFinancing = DatahubSummaryDtoAverage[0].LongtermAssetFinancing;
              }

              if (DatahubSummaryDto.LongtermAssetFinancingMin != null)
              {
                if (DatahubSummaryDto.LongtermAssetFinancingMin > DatahubSummaryDtoAverage[0].LongtermAssetFinancing && DatahubSummaryDto.LongtermAssetFinancingMin != null && DatahubSummaryDtoAverage[0].LongtermAssetFinancing != null)
                {
                  DatahubSummaryDto.LongtermAssetFinancingMin = DatahubSummaryDtoAverage[0].LongtermAssetFinancing;
                }
              }
              else
              {
                DatahubSummaryDto.LongtermAssetFinancingMin = DatahubSummaryDtoAverage[0].LongtermAssetFinancing;
              }

              if (DatahubSummaryDto.LongtermAssetFinancingMax != null)
              {
                if (DatahubSummaryDto.LongtermAssetFinancingMax < DatahubSummaryDtoAverage[0].LongtermAssetFinancing && DatahubSummaryDto.LongtermAssetFinancingMax != null && DatahubSummaryDtoAverage[0].LongtermAssetFinancing != null)
                {
                  DatahubSummaryDto.LongtermAssetFinancingMax = DatahubSummaryDtoAverage[0].LongtermAssetFinancing;
                }
              }
              else
              {
                DatahubSummaryDto.LongtermAssetFinancingMax = DatahubSummaryDtoAverage[0].LongtermAssetFinancing;
              }
            }

            // The counts are added unconditionally, even for metrics whose value was null. The
            // count from the calculation therefore decides whether a report takes part in an
            // average. Each sum and its count must stay in step, or the average divides by the
            // wrong number.
            DatahubSummaryDtoSum.ReturnOnAssetsAverageCount = DatahubSummaryDtoSum.ReturnOnAssetsAverageCount + DatahubSummaryDtoAverage[0].ReturnOnAssetsAverageCount;
            // The count each report adds is whatever CalcSummaryFiguresAverage returned for that
            // report, not a fixed 1. The averaging step later divides by this total as it stands.
            DatahubSummaryDtoSum.AssetTurnoverRatioAverageCount = DatahubSummaryDtoSum.AssetTurnoverRatioAverageCount + DatahubSummaryDtoAverage[0].AssetTurnoverRatioAverageCount;
            // If a report has a null NetDebt and the calculation gives it a count of 0, the sum
            // and this count both stay flat, so the average covers only the reports that had a
            // value.
            DatahubSummaryDtoSum.NetDebtAverageCount = DatahubSummaryDtoSum.NetDebtAverageCount + DatahubSummaryDtoAverage[0].NetDebtAverageCount;
            // For example, three reports with SolidityRatio 30, 40 and 50 and a count of 1 each
            // give a sum of 120 and a count of 3. The average set later is then 40.
            DatahubSummaryDtoSum.SolidityRatioAverageCount = DatahubSummaryDtoSum.SolidityRatioAverageCount + DatahubSummaryDtoAverage[0].SolidityRatioAverageCount;
            // For OperatingMargin values of 10 and 20 with counts of 1 each, this count reaches 2
            // after the second report, matching the two values in the sum of 30.
            DatahubSummaryDtoSum.OperatingMarginAverageCount = DatahubSummaryDtoSum.OperatingMarginAverageCount + DatahubSummaryDtoAverage[0].OperatingMarginAverageCount;
            DatahubSummaryDtoSum.ReturnOnEquityAverageCount = DatahubSummaryDtoSum.ReturnOnEquityAverageCount + DatahubSummaryDtoAverage[0].ReturnOnEquityAverageCount;
            DatahubSummaryDtoSum.LiquidityRatio2AverageCount = DatahubSummaryDtoSum.LiquidityRatio2AverageCount + DatahubSummaryDtoAverage[0].LiquidityRatio2AverageCount;
            DatahubSummaryDtoSum.DebtInterestAverageCount = DatahubSummaryDtoSum.DebtInterestAverageCount + DatahubSummaryDtoAverage[0].DebtInterestAverageCount;
            DatahubSummaryDtoSum.LiquidityRatio1AverageCount = DatahubSummaryDtoSum.LiquidityRatio1AverageCount + DatahubSummaryDtoAverage[0].LiquidityRatio1AverageCount;
            DatahubSummaryDtoSum.WorkingCapitalAverageCount = DatahubSummaryDtoSum.WorkingCapitalAverageCount + DatahubSummaryDtoAverage[0].WorkingCapitalAverageCount;
            DatahubSummaryDtoSum.GearingAverageCount = DatahubSummaryDtoSum.GearingAverageCount + DatahubSummaryDtoAverage[0].GearingAverageCount;
            DatahubSummaryDtoSum.DaysCreditDebtorsAverageCount = DatahubSummaryDtoSum.DaysCreditDebtorsAverageCount + DatahubSummaryDtoAverage[0].DaysCreditDebtorsAverageCount;
            // ReportsPrYearAverageCount is summed the same way as the metric counts, so
            // ReportsPrYear is averaged over the reports whose calculation counted it.
            DatahubSummaryDtoSum.ReportsPrYearAverageCount = DatahubSummaryDtoSum.ReportsPrYearAverageCount + DatahubSummaryDtoAverage[0].ReportsPrYearAverageCount;
            DatahubSummaryDtoSum.ReturnOnOperatingActAssetsAverageCount = DatahubSummaryDtoSum.ReturnOnOperatingActAssetsAverageCount + DatahubSummaryDtoAverage[0].ReturnOnOperatingActAssetsAverageCount;
            DatahubSummaryDtoSum.OperatingMarginOperatingAktAverageCount = DatahubSummaryDtoSum.OperatingMarginOperatingAktAverageCount + DatahubSummaryDtoAverage[0].OperatingMarginOperatingAktAverageCount;
            // ReturnOnEquityProfitLossAverageCount is kept apart from ReturnOnEquityAverageCount,
            // matching their separate sums.
            DatahubSummaryDtoSum.ReturnOnEquityProfitLossAverageCount = DatahubSummaryDtoSum.ReturnOnEquityProfitLossAverageCount + DatahubSummaryDtoAverage[0].ReturnOnEquityProfitLossAverageCount;
            DatahubSummaryDtoSum.EbitdaMarginAverageCount = DatahubSummaryDtoSum.EbitdaMarginAverageCount + DatahubSummaryDtoAverage[0].EbitdaMarginAverageCount;
            // DividendYieldAverageCount pairs with the DividendYield sum. The minimum and maximum
            // need no count because they are never divided.
            DatahubSummaryDtoSum.DividendYieldAverageCount = DatahubSummaryDtoSum.DividendYieldAverageCount + DatahubSummaryDtoAverage[0].DividendYieldAverageCount;
            DatahubSummaryDtoSum.RealDividendYieldAverageCount = DatahubSummaryDtoSum.RealDividendYieldAverageCount + DatahubSummaryDtoAverage[0].RealDividendYieldAverageCount;
            DatahubSummaryDtoSum.GrossProfitMarginAverageCount = DatahubSummaryDtoSum.GrossProfitMarginAverageCount + DatahubSummaryDtoAverage[0].GrossProfitMarginAverageCount;
            DatahubSummaryDtoSum.InterestCoverageRatioAverageCount = DatahubSummaryDtoSum.InterestCoverageRatioAverageCount + DatahubSummaryDtoAverage[0].InterestCoverageRatioAverageCount;
            DatahubSummaryDtoSum.FinancingRate1AverageCount = DatahubSummaryDtoSum.FinancingRate1AverageCount + DatahubSummaryDtoAverage[0].FinancingRate1AverageCount;
            DatahubSummaryDtoSum.FinancingRate2AverageCount = DatahubSummaryDtoSum.FinancingRate2AverageCount + DatahubSummaryDtoAverage[0].FinancingRate2AverageCount;
            DatahubSummaryDtoSum.LiquidityRatio3AverageCount = DatahubSummaryDtoSum.LiquidityRatio3AverageCount + DatahubSummaryDtoAverage[0].LiquidityRatio3AverageCount;
            DatahubSummaryDtoSum.AssetTurnoverAarsRatioAverageCount = DatahubSummaryDtoSum.AssetTurnoverAarsRatioAverageCount + DatahubSummaryDtoAverage[0].AssetTurnoverAarsRatioAverageCount;
            DatahubSummaryDtoSum.NetInterestBearingDebtAverageCount = DatahubSummaryDtoSum.NetInterestBearingDebtAverageCount + DatahubSummaryDtoAverage[0].NetInterestBearingDebtAverageCount;
            DatahubSummaryDtoSum.ReturnOnInvestment2AverageCount = DatahubSummaryDtoSum.ReturnOnInvestment2AverageCount + DatahubSummaryDtoAverage[0].ReturnOnInvestment2AverageCount;
            // A year with 50 reports that each count 1 for ShorttermLiabilities ends with this
            // count at 50, and the sum is divided by 50.
            DatahubSummaryDtoSum.ShorttermLiabilitiesAverageCount = DatahubSummaryDtoSum.ShorttermLiabilitiesAverageCount + DatahubSummaryDtoAverage[0].ShorttermLiabilitiesAverageCount;
            DatahubSummaryDtoSum.LiquidityRatio1AarsAverageCount = DatahubSummaryDtoSum.LiquidityRatio1AarsAverageCount + DatahubSummaryDtoAverage[0].LiquidityRatio1AarsAverageCount;
            DatahubSummaryDtoSum.LiquidityRatio2AarsAverageCount = DatahubSummaryDtoSum.LiquidityRatio2AarsAverageCount + DatahubSummaryDtoAverage[0].LiquidityRatio2AarsAverageCount;
            DatahubSummaryDtoSum.DaysCreditDebtorsAarsAverageCount = DatahubSummaryDtoSum.DaysCreditDebtorsAarsAverageCount + DatahubSummaryDtoAverage[0].DaysCreditDebtorsAarsAverageCount;
            DatahubSummaryDtoSum.CashRevenueAverageCount = DatahubSummaryDtoSum.CashRevenueAverageCount + DatahubSummaryDtoAverage[0].CashRevenueAverageCount;
            DatahubSummaryDtoSum.NetWorkindCapitalAverageCount = DatahubSummaryDtoSum.NetWorkindCapitalAverageCount + DatahubSummaryDtoAverage[0].NetWorkindCapitalAverageCount;
            DatahubSummaryDtoSum.InnerValueAverageCount = DatahubSummaryDtoSum.InnerValueAverageCount + DatahubSummaryDtoAverage[0].InnerValueAverageCount;
            DatahubSummaryDtoSum.CompagnyGearingAverageCount = DatahubSummaryDtoSum.CompagnyGearingAverageCount + DatahubSummaryDtoAverage[0].CompagnyGearingAverageCount;
            DatahubSummaryDtoSum.DebtFactorAverageCount = DatahubSummaryDtoSum.DebtFactorAverageCount + DatahubSummaryDtoAverage[0].DebtFactorAverageCount;
            // With employee counts of 10 and 30 and a count of 1 each, this reaches 2, and the
            // average set later is 20.
            DatahubSummaryDtoSum.NumberOfEmployeesAverageCount = DatahubSummaryDtoSum.NumberOfEmployeesAverageCount + DatahubSummaryDtoAverage[0].NumberOfEmployeesAverageCount;
            DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenueAverageCount = DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenueAverageCount + DatahubSummaryDtoAverage[0].EmployeeBenefitsExOfRevenueAverageCount;
            DatahubSummaryDtoSum.RevenuePerEmployeeAverageCount = DatahubSummaryDtoSum.RevenuePerEmployeeAverageCount + DatahubSummaryDtoAverage[0].RevenuePerEmployeeAverageCount;
            DatahubSummaryDtoSum.FinancialGearingAverageCount = DatahubSummaryDtoSum.FinancialGearingAverageCount + DatahubSummaryDtoAverage[0].FinancialGearingAverageCount;
            DatahubSummaryDtoSum.CurrentAssetsOfAssetsAverageCount = DatahubSummaryDtoSum.CurrentAssetsOfAssetsAverageCount + DatahubSummaryDtoAverage[0].CurrentAssetsOfAssetsAverageCount;
            // This is the last count added for the report. After it the iteration ends, and the
            // next report's Clear and Add begin.
            DatahubSummaryDtoSum.LongtermAssetFinancingAverageCount = DatahubSummaryDtoSum.LongtermAssetFinancingAverageCount + DatahubSummaryDtoAverage[0].LongtermAssetFinancingAverageCount;
          }
        }

        // At this point DatahubSummaryDtoSum is always non-null, since it is assigned before the
        // loop and never reset. This block runs once per year, inside the year loop.
        if (DatahubSummaryDtoSum != null)
        {
          // The codes are appended to the existing text, and the summary object is not recreated
          // per year. A range of several years therefore repeats the codes once for each year
          // processed.
          foreach (var specialCode in IndustriCodeList)
          {
            // Each code is followed by one space, so codes A and B add "A B " with a trailing
            // space. The whole list is read once per year, after all of that year's reports have
            // been folded in.
            DatahubSummaryDto.IndustryCode += specialCode + " ";
          }

          // A zero count skips the division, so no divide-by-zero occurs. The average then keeps
          // its earlier value, or stays null if none was set.
          if (DatahubSummaryDtoSum.ReturnOnAssets != null && DatahubSummaryDtoSum.ReturnOnAssetsAverageCount != 0)
          {
            // The average is the sum divided by the number of contributing reports. For example, a
            // sum of 10 over a count of 2 gives 5.
            DatahubSummaryDto.ReturnOnAssets = DatahubSummaryDtoSum.ReturnOnAssets / DatahubSummaryDtoSum.ReturnOnAssetsAverageCount;
          }

          // An AssetTurnoverRatio sum of 2.0 with a count of 2 gives an average of 1.0. A count of
          // 0 leaves the field as DatahubSummaryDto was created.
          if (DatahubSummaryDtoSum.AssetTurnoverRatio != null && DatahubSummaryDtoSum.AssetTurnoverRatioAverageCount != 0)
          {
            DatahubSummaryDto.AssetTurnoverRatio = DatahubSummaryDtoSum.AssetTurnoverRatio / DatahubSummaryDtoSum.AssetTurnoverRatioAverageCount;
          }

          // The average is written into DatahubSummaryDto, the object that also holds the spreads.
          // DatahubSummaryDtoSum keeps its totals unchanged through this step.
          if (DatahubSummaryDtoSum.NetDebt != null && DatahubSummaryDtoSum.NetDebtAverageCount != 0)
          {
            DatahubSummaryDto.NetDebt = DatahubSummaryDtoSum.NetDebt / DatahubSummaryDtoSum.NetDebtAverageCount;
          }

          // This average sits next to the SolidityRatioMin and SolidityRatioMax fields in the same
          // object, so the exported row carries the mean together with the spread.
          if (DatahubSummaryDtoSum.SolidityRatio != null && DatahubSummaryDtoSum.SolidityRatioAverageCount != 0)
          {
            DatahubSummaryDto.SolidityRatio = DatahubSummaryDtoSum.SolidityRatio / DatahubSummaryDtoSum.SolidityRatioAverageCount;
          }

          // A sum of 30 over an OperatingMarginAverageCount of 2 sets OperatingMargin to 15.
          if (DatahubSummaryDtoSum.OperatingMargin != null && DatahubSummaryDtoSum.OperatingMarginAverageCount != 0)
          {
            DatahubSummaryDto.OperatingMargin = DatahubSummaryDtoSum.OperatingMargin / DatahubSummaryDtoSum.OperatingMarginAverageCount;
          }

          if (DatahubSummaryDtoSum.ReturnOnEquity != null && DatahubSummaryDtoSum.ReturnOnEquityAverageCount != 0)
          {
            DatahubSummaryDto.ReturnOnEquity = DatahubSummaryDtoSum.ReturnOnEquity / DatahubSummaryDtoSum.ReturnOnEquityAverageCount;
          }

          if (DatahubSummaryDtoSum.LiquidityRatio2 != null && DatahubSummaryDtoSum.LiquidityRatio2AverageCount != 0)
          {
            DatahubSummaryDto.LiquidityRatio2 = DatahubSummaryDtoSum.LiquidityRatio2 / DatahubSummaryDtoSum.LiquidityRatio2AverageCount;
          }

          // Both conditions must hold. A non-null sum with a zero count assigns nothing, and so
          // does a non-zero count with a null sum.
          if (DatahubSummaryDtoSum.DebtInterest != null && DatahubSummaryDtoSum.DebtInterestAverageCount != 0)
          {
            DatahubSummaryDto.DebtInterest = DatahubSummaryDtoSum.DebtInterest / DatahubSummaryDtoSum.DebtInterestAverageCount;
          }

          if (DatahubSummaryDtoSum.LiquidityRatio1 != null && DatahubSummaryDtoSum.LiquidityRatio1AverageCount != 0)
          {
            DatahubSummaryDto.LiquidityRatio1 = DatahubSummaryDtoSum.LiquidityRatio1 / DatahubSummaryDtoSum.LiquidityRatio1AverageCount;
          }

          if (DatahubSummaryDtoSum.WorkingCapital != null && DatahubSummaryDtoSum.WorkingCapitalAverageCount != 0)
          {
            DatahubSummaryDto.WorkingCapital = DatahubSummaryDtoSum.WorkingCapital / DatahubSummaryDtoSum.WorkingCapitalAverageCount;
          }

          if (DatahubSummaryDtoSum.Gearing != null && DatahubSummaryDtoSum.GearingAverageCount != 0)
          {
            DatahubSummaryDto.Gearing = DatahubSummaryDtoSum.Gearing / DatahubSummaryDtoSum.GearingAverageCount;
          }

          if (DatahubSummaryDtoSum.DaysCreditDebtors != null && DatahubSummaryDtoSum.DaysCreditDebtorsAverageCount != 0)
          {
            DatahubSummaryDto.DaysCreditDebtors = DatahubSummaryDtoSum.DaysCreditDebtors / DatahubSummaryDtoSum.DaysCreditDebtorsAverageCount;
          }

          // A ReportsPrYear sum of 4 over a count of 4 sets the average to 1.
          if (DatahubSummaryDtoSum.ReportsPrYear != null && DatahubSummaryDtoSum.ReportsPrYearAverageCount != 0)
          {
            DatahubSummaryDto.ReportsPrYear = DatahubSummaryDtoSum.ReportsPrYear / DatahubSummaryDtoSum.ReportsPrYearAverageCount;
          }

          // When each contributing report added a count of 1, this average is the plain mean of
          // the same values that were compared for the minimum and maximum. It then lies between
          // them.
          if (DatahubSummaryDtoSum.ReturnOnOperatingActAssets != null && DatahubSummaryDtoSum.ReturnOnOperatingActAssetsAverageCount != 0)
          {
            DatahubSummaryDto.ReturnOnOperatingActAssets = DatahubSummaryDtoSum.ReturnOnOperatingActAssets / DatahubSummaryDtoSum.ReturnOnOperatingActAssetsAverageCount;
          }

          if (DatahubSummaryDtoSum.OperatingMarginOperatingAkt != null && DatahubSummaryDtoSum.OperatingMarginOperatingAktAverageCount != 0)
          {
            DatahubSummaryDto.OperatingMarginOperatingAkt = DatahubSummaryDtoSum.OperatingMarginOperatingAkt / DatahubSummaryDtoSum.OperatingMarginOperatingAktAverageCount;
          }

          if (DatahubSummaryDtoSum.ReturnOnEquityProfitLoss != null && DatahubSummaryDtoSum.ReturnOnEquityProfitLossAverageCount != 0)
          {
            DatahubSummaryDto.ReturnOnEquityProfitLoss = DatahubSummaryDtoSum.ReturnOnEquityProfitLoss / DatahubSummaryDtoSum.ReturnOnEquityProfitLossAverageCount;
          }

          if (DatahubSummaryDtoSum.EbitdaMargin != null && DatahubSummaryDtoSum.EbitdaMarginAverageCount != 0)
          {
            DatahubSummaryDto.EbitdaMargin = DatahubSummaryDtoSum.EbitdaMargin / DatahubSummaryDtoSum.EbitdaMarginAverageCount;
          }

          // A DividendYield sum of 6 over a count of 3 sets the average to 2. Reports with a
          // DividendYield of 0 that each count 1 are part of those 3 and pull the average down.
          if (DatahubSummaryDtoSum.DividendYield != null && DatahubSummaryDtoSum.DividendYieldAverageCount != 0)
          {
            DatahubSummaryDto.DividendYield = DatahubSummaryDtoSum.DividendYield / DatahubSummaryDtoSum.DividendYieldAverageCount;
          }

          if (DatahubSummaryDtoSum.RealDividendYield != null && DatahubSummaryDtoSum.RealDividendYieldAverageCount != 0)
          {
            DatahubSummaryDto.RealDividendYield = DatahubSummaryDtoSum.RealDividendYield / DatahubSummaryDtoSum.RealDividendYieldAverageCount;
          }

          if (DatahubSummaryDtoSum.GrossProfitMargin != null && DatahubSummaryDtoSum.GrossProfitMarginAverageCount != 0)
          {
            DatahubSummaryDto.GrossProfitMargin = DatahubSummaryDtoSum.GrossProfitMargin / DatahubSummaryDtoSum.GrossProfitMarginAverageCount;
          }

          if (DatahubSummaryDtoSum.InterestCoverageRatio != null && DatahubSummaryDtoSum.InterestCoverageRatioAverageCount != 0)
          {
            // An InterestCoverageRatio sum of 10 over a count of 2 sets the average to 5, next to
            // the minimum of 2 and maximum of 8 from the fold above.
            DatahubSummaryDto.InterestCoverageRatio = DatahubSummaryDtoSum.InterestCoverageRatio / DatahubSummaryDtoSum.InterestCoverageRatioAverageCount;
          }

          if (DatahubSummaryDtoSum.FinancingRate1 != null && DatahubSummaryDtoSum.FinancingRate1AverageCount != 0)
          {
            DatahubSummaryDto.FinancingRate1 = DatahubSummaryDtoSum.FinancingRate1 / DatahubSummaryDtoSum.FinancingRate1AverageCount;
          }

          if (DatahubSummaryDtoSum.FinancingRate2 != null && DatahubSummaryDtoSum.FinancingRate2AverageCount != 0)
          {
            DatahubSummaryDto.FinancingRate2 = DatahubSummaryDtoSum.FinancingRate2 / DatahubSummaryDtoSum.FinancingRate2AverageCount;
          }

          if (DatahubSummaryDtoSum.LiquidityRatio3 != null && DatahubSummaryDtoSum.LiquidityRatio3AverageCount != 0)
          {
            DatahubSummaryDto.LiquidityRatio3 = DatahubSummaryDtoSum.LiquidityRatio3 / DatahubSummaryDtoSum.LiquidityRatio3AverageCount;
          }

          if (DatahubSummaryDtoSum.AssetTurnoverAarsRatio != null && DatahubSummaryDtoSum.AssetTurnoverAarsRatioAverageCount != 0)
          {
            DatahubSummaryDto.AssetTurnoverAarsRatio = DatahubSummaryDtoSum.AssetTurnoverAarsRatio / DatahubSummaryDtoSum.AssetTurnoverAarsRatioAverageCount;
          }

          if (DatahubSummaryDtoSum.NetInterestBearingDebt != null && DatahubSummaryDtoSum.NetInterestBearingDebtAverageCount != 0)
          {
            DatahubSummaryDto.NetInterestBearingDebt = DatahubSummaryDtoSum.NetInterestBearingDebt / DatahubSummaryDtoSum.NetInterestBearingDebtAverageCount;
          }

          if (DatahubSummaryDtoSum.ReturnOnInvestment2 != null && DatahubSummaryDtoSum.ReturnOnInvestment2AverageCount != 0)
          {
            // A ReturnOnInvestment2 sum of 21 over a count of 3 sets the average to 7, inside the
            // spread of 5 to 9.
            DatahubSummaryDto.ReturnOnInvestment2 = DatahubSummaryDtoSum.ReturnOnInvestment2 / DatahubSummaryDtoSum.ReturnOnInvestment2AverageCount;
          }

          if (DatahubSummaryDtoSum.ShorttermLiabilities != null && DatahubSummaryDtoSum.ShorttermLiabilitiesAverageCount != 0)
          {
            DatahubSummaryDto.ShorttermLiabilities = DatahubSummaryDtoSum.ShorttermLiabilities / DatahubSummaryDtoSum.ShorttermLiabilitiesAverageCount;
          }

          if (DatahubSummaryDtoSum.LiquidityRatio1Aars != null && DatahubSummaryDtoSum.LiquidityRatio1AarsAverageCount != 0)
          {
            DatahubSummaryDto.LiquidityRatio1Aars = DatahubSummaryDtoSum.LiquidityRatio1Aars / DatahubSummaryDtoSum.LiquidityRatio1AarsAverageCount;
          }

          if (DatahubSummaryDtoSum.LiquidityRatio2Aars != null && DatahubSummaryDtoSum.LiquidityRatio2AarsAverageCount != 0)
          {
            DatahubSummaryDto.LiquidityRatio2Aars = DatahubSummaryDtoSum.LiquidityRatio2Aars / DatahubSummaryDtoSum.LiquidityRatio2AarsAverageCount;
          }

          if (DatahubSummaryDtoSum.DaysCreditDebtorsAars != null && DatahubSummaryDtoSum.DaysCreditDebtorsAarsAverageCount != 0)
          {
            // A DaysCreditDebtorsAars sum of 105 over a count of 3 gives an average of 35.
            DatahubSummaryDto.DaysCreditDebtorsAars = DatahubSummaryDtoSum.DaysCreditDebtorsAars / DatahubSummaryDtoSum.DaysCreditDebtorsAarsAverageCount;
          }

          if (DatahubSummaryDtoSum.CashRevenue != null && DatahubSummaryDtoSum.CashRevenueAverageCount != 0)
          {
            DatahubSummaryDto.CashRevenue = DatahubSummaryDtoSum.CashRevenue / DatahubSummaryDtoSum.CashRevenueAverageCount;
          }

          if (DatahubSummaryDtoSum.NetWorkindCapital != null && DatahubSummaryDtoSum.NetWorkindCapitalAverageCount != 0)
          {
            DatahubSummaryDto.NetWorkindCapital = DatahubSummaryDtoSum.NetWorkindCapital / DatahubSummaryDtoSum.NetWorkindCapitalAverageCount;
          }

          if (DatahubSummaryDtoSum.InnerValue != null && DatahubSummaryDtoSum.InnerValueAverageCount != 0)
          {
            // An InnerValue sum of 240 over a count of 2 gives an average of 120.
            DatahubSummaryDto.InnerValue = DatahubSummaryDtoSum.InnerValue / DatahubSummaryDtoSum.InnerValueAverageCount;
          }

          if (DatahubSummaryDtoSum.CompagnyGearing != null && DatahubSummaryDtoSum.CompagnyGearingAverageCount != 0)
          {
            DatahubSummaryDto.CompagnyGearing = DatahubSummaryDtoSum.CompagnyGearing / DatahubSummaryDtoSum.CompagnyGearingAverageCount;
          }

          if (DatahubSummaryDtoSum.DebtFactor != null && DatahubSummaryDtoSum.DebtFactorAverageCount != 0)
          {
            DatahubSummaryDto.DebtFactor = DatahubSummaryDtoSum.DebtFactor / DatahubSummaryDtoSum.DebtFactorAverageCount;
          }

          // The employee average is computed with the same division as the other metrics.
          if (DatahubSummaryDtoSum.NumberOfEmployees != null && DatahubSummaryDtoSum.NumberOfEmployeesAverageCount != 0)
          {
            DatahubSummaryDto.NumberOfEmployees = DatahubSummaryDtoSum.NumberOfEmployees / DatahubSummaryDtoSum.NumberOfEmployeesAverageCount;
          }

          if (DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenue != null && DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenueAverageCount != 0)
          {
            DatahubSummaryDto.EmployeeBenefitsExOfRevenue = DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenue / DatahubSummaryDtoSum.EmployeeBenefitsExOfRevenueAverageCount;
          }

          if (DatahubSummaryDtoSum.RevenuePerEmployee != null && DatahubSummaryDtoSum.RevenuePerEmployeeAverageCount != 0)
          {
            // This divides the sum of per-report RevenuePerEmployee values by their count, giving
            // the mean of the ratios.
            DatahubSummaryDto.RevenuePerEmployee = DatahubSummaryDtoSum.RevenuePerEmployee / DatahubSummaryDtoSum.RevenuePerEmployeeAverageCount;
          }

          if (DatahubSummaryDtoSum.FinancialGearing != null && DatahubSummaryDtoSum.FinancialGearingAverageCount != 0)
          {
            DatahubSummaryDto.FinancialGearing = DatahubSummaryDtoSum.FinancialGearing / DatahubSummaryDtoSum.FinancialGearingAverageCount;
          }

          if (DatahubSummaryDtoSum.CurrentAssetsOfAssets != null && DatahubSummaryDtoSum.CurrentAssetsOfAssetsAverageCount != 0)
          {
            DatahubSummaryDto.CurrentAssetsOfAssets = DatahubSummaryDtoSum.CurrentAssetsOfAssets / DatahubSummaryDtoSum.CurrentAssetsOfAssetsAverageCount;
          }

          if (DatahubSummaryDtoSum.LongtermAssetFinancing != null && DatahubSummaryDtoSum.LongtermAssetFinancingAverageCount != 0)
          {
            // LongtermAssetFinancing is the last average. After it, DatahubSummaryDto holds every
            // figure for the year, and the year tagging and write step below run.
            DatahubSummaryDto.LongtermAssetFinancing = DatahubSummaryDtoSum.LongtermAssetFinancing / DatahubSummaryDtoSum.LongtermAssetFinancingAverageCount;
          }
        }

        // This condition is always true here, since the object is assigned at the top of the loop.
        if (DatahubSummaryDto != null)
        {
          // Inside the loop fromYear is the year just processed, so it is never 0 when a start year
          // was given. The one exception is a run over year 0.
          if (fromYear != 0)
          {
            // The year goes into Company.Year so the CSV written next is tagged with it.
            Company.Year = fromYear.ToString();
          }

          // A true result asks the application to close. It closes once the click handler has
          // returned, so the later years of a range are still processed and written.
          if (OutputStamdataCsv())
          {
            Application.Exit();
          }
        }
      }
    }
  }
}
