/*
 * Wraps one Odi022 record behind OdiRecord; its field starts as a new Odi022, so OdiRecord is
 * non-null until it is set.
 */
using com.dc.countryOut.fe.entity;

namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.BEAN
{
    /// <summary>
    /// 境外放款签约详细
    /// </summary>
    public class LsregQueryDetail
    {
        public Odi022 OdiRecord
        {
            get { return odi022; }
            set { odi022 = value; }
        }

        private Odi022 odi022 = new Odi022();
    }
}
