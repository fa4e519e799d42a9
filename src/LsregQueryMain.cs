using ELDATRA.DC.INV.CL.BaseFrame;
using ELDATRA.DC.INV.Log;
using System;
using System.Windows.Forms;


namespace ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery
{
    //继承基础类
    public class LsregQueryMain : BaseMain
    {
        #region 主菜单
        /// <summary>
        /// Opens the list screen. Returns false, after logging the exception, when showing the form throws.
        /// </summary>
        public override bool OnDrillDown()
        {
            try
            {
                // 画面初期表示
                ShowForm(typeof(LsregListForm));               
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
            return true;
        }
        #endregion
    }
}
