/*
 * Forwards list and detail queries to a remote service through a generated proxy. The constructor
 * passes the service name to the HSNProxy base and obtains an IHSNLsregQuery from CreateProxy.
 * Both query methods delegate to that proxy, log any exception and rethrow it, so callers still
 * see each failure.
 */
using System;
using ELDATRA.DC.INV.CL.Common;
using ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.BEAN;

namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.HSN
{
    public class HSNLsregQuery : HSNProxy
    {
        /// <summary>
        /// IHSNLsregQuery对象
        /// </summary>
        private IHSNLsregQuery ihsnLsregQuery;

        public HSNLsregQuery():base(LsregQueryConst.WEB_SERVICE)
        {
            // The as cast yields null instead of throwing when the created object is not an
            // IHSNLsregQuery. Each later call would then raise a NullReferenceException, which the
            // catch blocks log and rethrow.
            ihsnLsregQuery = CreateProxy(typeof(IHSNLsregQuery)) as IHSNLsregQuery;
        }

        /// <summary>
        /// 获取领事注册书列表信息
        /// </summary>
        public LsregQueryPage getLsregQueryList(string encode, int pageNo, int pageSize)
        {
            try
            {
                // Arguments pass through unchecked. For example, pageNo 0 or a negative pageSize
                // reaches the service as given.
                return ihsnLsregQuery.getLsregQueryList(encode, pageNo, pageSize);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 获取领事注册详细信息
        /// </summary>
        public LsregQueryDetail getLsregQueryDetail(string oloanno, string signno, string ferno)
        {
            try
            {
                // The three keys are forwarded unchanged, and none is checked for null here.
                return ihsnLsregQuery.getLsregQueryDetail(oloanno, signno, ferno);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex);
                throw ex;
            }
        }
    }

    /// <summary>
    /// The contract given to CreateProxy. HSNLsregQuery calls exactly these two methods.
    /// </summary>
    public interface IHSNLsregQuery
    { 
        /// <summary>
        /// 获取领事注册书列表信息
        /// </summary>
        LsregQueryPage getLsregQueryList(string encode, int pageNo, int pageSize);

        /// <summary>
        /// 获取领事注册详细信息
        /// </summary>
        LsregQueryDetail getLsregQueryDetail(string oloanno, string signno, string ferno);


    }
}
