using AdkNet4Wrapper;

namespace DPAB.Adk.Models
{
    /// <summary>
    /// The company's currencies: code, unit and the buy and sell rates per unit.
    /// </summary>
    public class Currency : AdkRecord
    {
        private Api.ADK_SORT_ORDER sortOrder;

        public Currency() : base(Api.ADK_DB_CURRENCY) { }

        public Api.ADK_SORT_ORDER AdkSortOrder
        {
            get { return sortOrder; }
            set
            {
                Check(Api.AdkSetSortOrder(data, value));
                sortOrder = value;
            }
        }

        public string Code => GetString(0);

        public double Unit => GetDouble(1);

        public double Buy
        {
            get { return GetDouble(2); }
            set { SetDouble(2, value); }
        }

        public double Sell
        {
            get { return GetDouble(3); }
            set { SetDouble(3, value); }
        }

        /// <summary>
        /// Moves the given number of records forward; false when the table ends first.
        /// </summary>
        public bool AdkNavNext(int steps)
        {
            for (int i = 0; i < steps; i++)
            {
                if (!Found(Api.AdkNext(data)))
                    return false;
            }
            return true;
        }

        public bool AdkNavFind(string code)
        {
            Api.AdkSetStr(data, 0, code);
            return Found(Api.AdkFind(data));
        }

        public void UpdateRecord()
        {
            Check(Api.AdkUpdate(data));
        }
    }
}
