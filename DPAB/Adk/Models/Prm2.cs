using AdkNet4Wrapper;

namespace DPAB.Adk.Models
{
    /// <summary>
    /// The company's further parameters: its four VAT codes.
    /// </summary>
    public class Prm2 : AdkRecord
    {
        public Prm2() : base(Api.ADK_DB_PRM2) { }

        public double Vat1 => GetDouble(0);
        public double Vat2 => GetDouble(1);
        public double Vat3 => GetDouble(2);
        public double Vat4 => GetDouble(3);
    }
}
