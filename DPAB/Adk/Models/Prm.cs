using AdkNet4Wrapper;

namespace DPAB.Adk.Models
{
    /// <summary>
    /// The company's parameters; field 0 is the company's name.
    /// </summary>
    public class Prm : AdkRecord
    {
        public Prm() : base(Api.ADK_DB_PRM) { }

        public string Name => AsString(0);

        public string AsString(int field)
        {
            return GetString(field);
        }
    }
}
