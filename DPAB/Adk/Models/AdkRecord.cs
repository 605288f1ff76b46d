using System;
using AdkNet4Wrapper;

namespace DPAB.Adk.Models
{
    /// <summary>
    /// One table of the open company, read and written record by record through the ADK.
    /// </summary>
    public abstract class AdkRecord : IDisposable
    {
        protected readonly int data;

        protected AdkRecord(string table)
        {
            data = Api.AdkCreateData(table);
        }

        public bool AdkNavFirst()
        {
            return Found(Api.AdkFirst(data));
        }

        public void Dispose()
        {
            Api.AdkDeleteStruct(data);
        }

        /// <summary>
        /// True when the ADK moved to a record, false at the end of the table or when no record
        /// fits; any other error throws with the ADK's text.
        /// </summary>
        protected static bool Found(int error)
        {
            if (error == Api.ADKE_EOF || error == Api.ADKE_NOT_FOUND)
                return false;
            Check(error);
            return true;
        }

        protected static void Check(int error)
        {
            if (error != Api.ADKE_OK)
                throw new Exception(Api.AdkGetErrorText(error));
        }

        protected string GetString(int field)
        {
            return Api.AdkGetStr(data, field);
        }

        protected double GetDouble(int field)
        {
            return Api.AdkGetDouble(data, field);
        }

        protected void SetDouble(int field, double value)
        {
            Api.AdkSetDouble(data, field, value);
        }
    }
}
