using ELDATRA.DC.INV.CL.BaseFrame;
using System.Windows.Forms;


namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery
{
    //继承基础类
    public class LsregQueryMain : BaseMain
    {
        #region 主菜单
        /// <summary>
        /// Opens the list screen. Returns true even when showing the form throws, because the
        /// exception is caught and dropped.
        /// </summary>
        public override bool OnDrillDown()
        {
            try
            {
                // 画面初期表示
                ShowForm(typeof(LsregListForm));               
            }
            catch
            {
            }
            return true;
        }
        #endregion
    }
}
