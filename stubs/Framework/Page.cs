// Stand-in for the framework's page entity (ELDATRA.DC.INV.CL.Common.BaseEntity.BEAN).
using System.Collections.Generic;

namespace ELDATRA.DC.INV.CL.Common.BaseEntity.BEAN
{
    /// <summary>
    /// One page of a paged query: the rows of the page and the count of all rows.
    /// </summary>
    public class Page<T>
    {
        public long TotalCount { get; set; }

        public List<T> Data { get; set; }
    }
}
