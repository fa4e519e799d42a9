/*
 * A plain data holder with ten string fields, each exposed through a get/set property that reads
 * or writes its backing field unchanged. Nothing is validated or converted, and there are no
 * defaults. LsregQueryPage uses this class as its item type, so each list result arrives as a
 * sequence of these objects.
 */
namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.BEAN
{
    public class LsregQueryBean
    {

        /// <summary>
        /// All ten fields start as null until a setter runs, so a reader must allow for null in any
        /// value the service did not fill.
        /// </summary>
        private string encode;
        private string oloanno;
        private string signno;
        private string grpcode;
        private string grpname;
        private string ferno;
        private string recordsts;
        private string operdate;
        private string enname1;
        private string enname2;
        /// <summary>
        /// Each property returns exactly what was last assigned. For example, setting ENCODE to ""
        /// and reading it back gives "", not null.
        /// </summary>
        public string ENCODE
        {
            get { return encode; }
            set { encode = value; }
        }
        public string OLOANNO
        {
            get { return oloanno; }
            set { oloanno = value; }
        }
        public string SIGNNO
        {
            get { return signno; }
            set { signno = value; }
        }
        public string GRPCODE
        {
            get { return grpcode; }
            set { grpcode = value; }
        }
        public string GRPNAME
        {
            get { return grpname; }
            set { grpname = value; }
        }
        public string FERNO
        {
            get { return ferno; }
            set { ferno = value; }
        }
        public string RECORDSTS
        {
            get { return recordsts; }
            set { recordsts = value; }
        }
        public string OPERDATE
        {
            get { return operdate; }
            set { operdate = value; }
        }
        public string ENNAME1
        {
            get { return enname1; }
            set { enname1 = value; }
        }
        public string ENNAME2
        {
            get { return enname2; }
            set { enname2 = value; }
        }
    }
}
