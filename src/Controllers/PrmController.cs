/*
 * Reads company parameters through the Adk record helpers. VatCodes stays null until Init has run.
 * GetCompanyName returns the first field of the first parameter record.
 */
using DPAB.Adk.Models;
using System;

namespace valderix.Controllers
{
    public class PrmController
    {
        public PrmController()
        {
            VatCodes = null;
        }

        public int[] VatCodes { get; set; }

        public void Init()
        {
            using (var prm2helper = new Prm2())
            {
                prm2helper.AdkNavFirst();
                SetVatCodes(prm2helper);
            }
        }

        internal string GetCompanyName()
        {
            using (var prmhelper = new Prm())
            {
                prmhelper.AdkNavFirst();
                return prmhelper.AsString(0);
            }
        }

        /// <summary>
        /// Index 0 is fixed at zero, so VAT codes 1 to 4 index the four rates directly.
        /// </summary>
        private void SetVatCodes(Prm2 prm2helper)
        {
            VatCodes = new int[5];
            VatCodes[0] = 0;
            VatCodes[1] = Convert.ToInt32(prm2helper.Vat1);
            VatCodes[2] = Convert.ToInt32(prm2helper.Vat2);
            VatCodes[3] = Convert.ToInt32(prm2helper.Vat3);
            VatCodes[4] = Convert.ToInt32(prm2helper.Vat4);
        }
    }
}
