namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery
{
    public class LsregQueryConst
    {
        public LsregQueryConst()
        { 
        }
        /// <summary>
        /// Form identifier, written to match the list form's class name.
        /// </summary>
        public const string C_FRM_ID_LsregListForm = "LsregListForm";

        /// <summary>
        /// Name of the remote service that HSNLsregQuery calls.
        /// </summary>
        public const string WEB_SERVICE = "lsregInfo.service";
    }
}
