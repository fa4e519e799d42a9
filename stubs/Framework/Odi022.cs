// Stand-in for the service's entity of a registration record (com.dc.countryOut.fe.entity).

namespace com.dc.countryOut.fe.entity
{
    /// <summary>
    /// Overseas loan signing registration record.
    /// </summary>
    public class Odi022
    {
        public string ENCODE { get; set; }
        public string OLOANNO { get; set; }
        public string SIGNNO { get; set; }
        public string GRPCODE { get; set; }
        public string GRPNAME { get; set; }
        public string FERNO { get; set; }
        public string RECORDSTS { get; set; }
        public string OPERDATE { get; set; }
        public string ENNAME1 { get; set; }
        public string ENNAME2 { get; set; }
    }
}
