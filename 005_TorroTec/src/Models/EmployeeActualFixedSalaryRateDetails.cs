namespace TorroTec.Models
{
    public class EmployeeActualFixedSalaryRateDetails
    {
        public string SalaryHeadAdditionalDeductionName1 { get; set; }
        public string SalaryHeadAdditionalDeductionName2 { get; set; }
        public string SalaryHeadAdditionalDeductionName3 { get; set; }
        public string SalaryHeadAdditionalDeductionName4 { get; set; }
        public string SalaryHeadAdditionalDeductionName5 { get; set; }
        public string SalaryHeadAdditionalEarningName1 { get; set; }
        public string SalaryHeadAdditionalEarningName2 { get; set; }
        public string SalaryHeadAdditionalEarningName3 { get; set; }
        public string SalaryHeadAdditionalEarningName4 { get; set; }
        public string SalaryHeadAdditionalEarningName5 { get; set; }
        public string SalaryHeadAdvanceName1 { get; set; }
        public string SalaryHeadAdvanceName2 { get; set; }
        public string SalaryHeadAdvanceName3 { get; set; }
        public string SalaryHeadAdvanceName4 { get; set; }
        public string SalaryHeadAdvanceName5 { get; set; }
        public string SalaryHeadDeductionName1 { get; set; }
        public string SalaryHeadDeductionName10 { get; set; }
        public string SalaryHeadDeductionName2 { get; set; }
        public string SalaryHeadDeductionName3 { get; set; }
        public string SalaryHeadDeductionName4 { get; set; }
        public string SalaryHeadDeductionName5 { get; set; }
        public string SalaryHeadDeductionName6 { get; set; }
        public string SalaryHeadDeductionName7 { get; set; }
        public string SalaryHeadDeductionName8 { get; set; }
        public string SalaryHeadDeductionName9 { get; set; }
        public string SalaryHeadEarningName1 { get; set; }
        public string SalaryHeadEarningName10 { get; set; }
        public string SalaryHeadEarningName11 { get; set; }
        public string SalaryHeadEarningName12 { get; set; }
        public string SalaryHeadEarningName13 { get; set; }
        public string SalaryHeadEarningName14 { get; set; }
        public string SalaryHeadEarningName15 { get; set; }
        public string SalaryHeadEarningName2 { get; set; }
        public string SalaryHeadEarningName3 { get; set; }
        public string SalaryHeadEarningName4 { get; set; }
        public string SalaryHeadEarningName5 { get; set; }
        public string SalaryHeadEarningName6 { get; set; }
        public string SalaryHeadEarningName7 { get; set; }
        public string SalaryHeadEarningName8 { get; set; }
        public string SalaryHeadEarningName9 { get; set; }
        public string SalaryHeadLoanName1 { get; set; }
        public string SalaryHeadLoanName2 { get; set; }
        public string SalaryHeadLoanName3 { get; set; }
        public string SalaryHeadLoanName4 { get; set; }
        public string SalaryHeadLoanName5 { get; set; }
    }
}
