namespace MyGarage.BO
{
    /// <summary>
    /// A contact seen as an insurer, with the number of its policies.
    /// </summary>
    class Insurer : Contact
    {
        public Insurer()
        {
            MyProps = new Props.Insurer();
            ContactType = CONTACT_TYPE.INSURER;
            ListName = "";
        }

        public int NumPolicies
        {
            get { return InsurancePolicyCount; }
        }
    }
}
