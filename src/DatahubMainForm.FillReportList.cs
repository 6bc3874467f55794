namespace SelleTra
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.Windows.Forms;

    public partial class DatahubMainForm : Form
    {
        /// <summary>
        /// Rebuilds ReportList from BenchmarkAarsDtoList. When aktFraAar is 0, the from/to text
        /// boxes decide which rows match; otherwise only rows whose year equals aktFraAar match.
        /// </summary>
        private void FillReportList(int aktFraAar) //Denne er til datahub filteret. aktFraAar er det fraAar der kan kommes til at ændre sig. Bruges til søgning af enkelt år (Der søges ikke i den store datamængde).
        {
            ReportList.Clear(); // This clears the contents of Report every time this function is called so data is not written multiple times to the datagridview.
            foreach (BenchmarkAarsDto benchmarkaarsdto in BenchmarkAarsController.BenchmarkAarsDtoList)
            {
                bool yearMatches; //Starter med at være falsk da vi tjekker for om den er true og fylder den ind til sidst i koden.
                // These defaults apply when a box is empty. For the range test to use them, both
                // boxes must be filled, so the 3000 and 0 only keep unparsed values from matching.
                int fromYear = 3000;
                int toYear = 0;
                int reportYear = 1;
                var report = new Report();

                // Company is shared state and is overwritten for every row, so after the loop it
                // holds the last row looked at.
                Company.Year = benchmarkaarsdto.EndDate.Year.ToString();
                Company.CvrNumber = benchmarkaarsdto.CVRNumber;

                yearMatches = false;

                if (fraAarTextBox.Text != "") //First check if text is empty or not otherwise an error can occur
                {
                    // The search handlers let only a 4-character number through, so
                    // Convert.ToInt32 does not throw here.
                    fromYear = Convert.ToInt32(fraAarTextBox.Text);
                }

                if (tilAarTextBox.Text != "") //First check if text is empty or not otherwise an error can occur
                {
                    toYear = Convert.ToInt32(tilAarTextBox.Text);
                }

                if (Company.Year != "")
                {
                    reportYear = Convert.ToInt32(Company.Year);
                }

                // A row matches when its year equals either box as text, or lies within from..to
                // when both are filled, or when both boxes are empty. Example: from 2018, to 2020
                // and year 2019 gives 2018 <= 2019 <= 2020.
                if (aktFraAar == 0) //Hvis der søges på en span ( Bemærk motoren kan selv finde frem til årene. )
                {
                    if (fraAarTextBox.Text == Company.Year || tilAarTextBox.Text == Company.Year || (fraAarTextBox.Text != "" && tilAarTextBox.Text != "" && fromYear <= reportYear && toYear >= reportYear) ||
                        (fraAarTextBox.Text == "" && tilAarTextBox.Text == ""))
                    {
                        yearMatches = true;
                    }
                }
                else if (aktFraAar.ToString() == Company.Year) //Hvis der kun sættes et år ( Der søges på flere CVR numre, men kun i et år ).
                {
                    yearMatches = true;
                }

                if (yearMatches) //Den kontrollere om den er sand. Hvis den ikke er så kasserer vi resten af forløkken og går videre til næste element.
                {
                    // An empty CVR box matches every company. Otherwise the text must equal the
                    // CVR number exactly as ToString renders it.
                    if (cvrTextBox.Text == Company.CvrNumber.ToString() || cvrTextBox.Text == "") //Tjekker nu på CVR-nummeret, hvis der er søgt på det.
                    {
                        long? grossProfit = null;
                        // Counts only rows that pass both the year filter and the CVR filter.
                        DatahubSummaryDtoSum.NumberOfCompagniesInScopeCount++;

                        report.Assets = benchmarkaarsdto.Assets;
                        report.ProfitLossFromOrdinaryOperatingActivities = benchmarkaarsdto.ProfitLossFromOrdinaryOperatingActivities;
                        report.ProfitLossFromOrdinaryActivitiesBeforeTax =
                            benchmarkaarsdto.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        report.ProfitLoss = benchmarkaarsdto.ProfitLoss;
                        report.Revenue = benchmarkaarsdto.Revenue;

                        report.PrimoLongtermLiabilitiesOtherThanProvisions =
                            benchmarkaarsdto.PrimoLongtermLiabilitiesOtherThanProvisions;
                        report.UltimoLongtermLiabilitiesOtherThanProvisions =
                            benchmarkaarsdto.LongtermLiabilitiesOtherThanProvisions;
                        report.PrimoShorttermLiabilitiesOtherThanProvisions =
                            benchmarkaarsdto.PrimoShorttermLiabilitiesOtherThanProvisions;
                        report.UltimoShorttermLiabilitiesOtherThanProvisions =
                            benchmarkaarsdto.ShorttermLiabilitiesOtherThanProvisions;
                        report.UltimoEquity = benchmarkaarsdto.Equity;
                        report.PrimoEquity = benchmarkaarsdto.PrimoEquity;
                        report.LongtermInvestmentsAndReceivables =
                            benchmarkaarsdto.LongtermInvestmentsAndReceivables;
                        report.FinancingCosts = benchmarkaarsdto.FinancingCosts;
                        report.CurrentAssets = benchmarkaarsdto.CurrentAssets;
                        report.ShorttermReceivables = benchmarkaarsdto.ShorttermReceivables;
                        report.CashAndCashEquivalents = benchmarkaarsdto.CashAndCashEquivalents;
                        report.PropertyPlantAndEquipment = benchmarkaarsdto.PropertyPlantAndEquipment;
                        report.OtherFinanceIncome = benchmarkaarsdto.OtherFinanceIncome;
                        report.AssetsPrimo = benchmarkaarsdto.AssetsPrimo;
                        report.ContributedCapital = benchmarkaarsdto.ContributedCapital;

                        // Gross profit is revenue minus other external expenses, raw materials and
                        // employee benefits. A null term is skipped rather than making the total
                        // null. Example: revenue 1000, external 200, raw null and staff 300 gives
                        // 500. If every term is null the result stays null, and if revenue is null
                        // the result is minus the sum of the costs present.
                        if (benchmarkaarsdto.Revenue != null)
                        {
                            grossProfit = benchmarkaarsdto.Revenue;
                        }

                        if (benchmarkaarsdto.OtherExternalExpenses != null)
                        {
                            if (grossProfit != null)
                            {
                                // By this point both operands are known to have values, so this
                                // subtraction never yields null.
                                grossProfit = grossProfit - benchmarkaarsdto.OtherExternalExpenses;
                            }
                            else
                            {
                                grossProfit = -benchmarkaarsdto.OtherExternalExpenses;
                            }
                        }

                        if (benchmarkaarsdto.RawMaterialsAndConsumablesUsed != null)
                        {
                            if (grossProfit != null)
                            {
                                grossProfit = grossProfit - benchmarkaarsdto.RawMaterialsAndConsumablesUsed;
                            }
                            else
                            {
                                grossProfit = -benchmarkaarsdto.RawMaterialsAndConsumablesUsed;
                            }
                        }

                        if (benchmarkaarsdto.EmployeeBenefitsExpense != null)
                        {
                            if (grossProfit != null)
                            {
                                grossProfit = grossProfit - benchmarkaarsdto.EmployeeBenefitsExpense;
                            }
                            else
                            {
                                grossProfit = -benchmarkaarsdto.EmployeeBenefitsExpense;
                            }
                        }

                        report.GrossProfit = grossProfit;

                        report.LongtermDebtToBanks = benchmarkaarsdto.LongtermDebtToBanks;
                        report.LongtermDebtToOtherCreditInstitutions = benchmarkaarsdto.LongtermDebtToOtherCreditInstitutions;
                        report.LongtermMortgageDebt = benchmarkaarsdto.LongtermMortgageDebt;
                        report.LiabilitiesOtherThanProvisions = benchmarkaarsdto.LiabilitiesOtherThanProvisions;
                        report.ShorttermInvestments = benchmarkaarsdto.ShorttermInvestments;
                        report.ShorttermTradeReceivables = benchmarkaarsdto.ShorttermTradeReceivables;
                        report.PrimoShorttermTradeReceivables = benchmarkaarsdto.PrimoShorttermTradeReceivables;
                        report.Yield = benchmarkaarsdto.Yield;
                        report.GrossProfitLoss = benchmarkaarsdto.GrossProfitLoss;

                        // A reported 0 employees is left unset, so it shows as empty rather than
                        // 0. A null is copied as null.
                        if (benchmarkaarsdto.NumberOfEmployees != 0 || benchmarkaarsdto.NumberOfEmployees == null)
                        {
                            report.AverageNumberOfEmployees = benchmarkaarsdto.NumberOfEmployees;
                        }

                        report.EmployeeBenefitsExpense = benchmarkaarsdto.EmployeeBenefitsExpense;
                        // This copies RawMaterialsAndConsumables, a different source field from
                        // the RawMaterialsAndConsumablesUsed that is subtracted in gross profit.
                        report.RawMaterialsAndConsumables = benchmarkaarsdto.RawMaterialsAndConsumables;
                        report.ContractWorkInProgress = benchmarkaarsdto.ContractWorkInProgress;
                        report.ManufacturedGoodsAndGoodsForResale = benchmarkaarsdto.ManufacturedGoodsAndGoodsForResale;
                        report.ShorttermTaxPayables = benchmarkaarsdto.ShorttermTaxPayables;
                        report.NoncurrentAssets = benchmarkaarsdto.NoncurrentAssets;

                        // This row adds all parameters for the chosen filter into Report
                        ReportList.Add(report);
                    }
                }
            }
        }
    }
}
