/*
 * Holds perk names as string constants, written with spaces and mixed case, unlike the capitalised
 * keys in TDSDeclarationLists. AnyOtherPerks and AnyOtherPerquisite are separate strings and never
 * equal each other.
 */
namespace IXTARIX.Mst
{
    public struct PerksList
    {
        public const string AnyOtherPerks = "Any Other Perks";

        /// <summary>
        /// "Medical Reimbursement" differs in case from TDSDeclarationLists.MedicalReimbursement,
        /// so an exact, case-sensitive comparison between the two fails.
        /// </summary>
        public const string MedicalReimbursement = "Medical Reimbursement";

        /// <summary>
        /// LTA is the only name here with the same text as its TDSDeclarationLists counterpart.
        /// </summary>
        public const string LTA = "LTA";

        public const string RentFreeAccomodation = "Rent Free Accomodation";

        public const string MotorCar = "Motor Car";

        public const string InterestFreeorConcessionalLoan = "Interest Free or Concessional Loan";

        public const string MoveableAsset = "Moveable Asset";

        public const string GasElectricityEnergy = "Gas Electricity Energy";

        public const string FreeEducation = "Free Education";

        public const string FreeMeals = "Free Meals";

        public const string SweeperGardner = "Sweeper gardner";

        public const string HolidayExpenses = "Holiday Expenses";

        public const string GiftVoucher = "Gift Voucher";

        public const string CreditCardExpense = "CreditCard Expense";

        public const string ClubExpense = "Club Expense";

        public const string TrMovableAsset = "Transfer of Movable Asset";

        public const string StockOption = "Stock Option";

        public const string PerquisitesMetByEmployer = "Perquisites Met By Employer";

        public const string AnyOtherPerquisite = "Any Other Perquisite";
    }
}
