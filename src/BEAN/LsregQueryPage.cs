/*
 * Page type fixed to LsregQueryBean items. It adds no members.
 */
using ELDATRA.DC.INV.CL.Common.BaseEntity.BEAN;
namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery.BEAN
{
    public class LsregQueryPage:Page<LsregQueryBean>
    {
        
    }
}
