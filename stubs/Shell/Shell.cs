// Stand-in for the client shell: logs in the operator of the configured branch, points HSNProxy at
// the configured server and opens the MDI main window whose menu opens the module.
using System;
using System.Configuration;
using System.Windows.Forms;
using ELDATRA.DC.INV.CL.Common;
using ELDATRA.DC.INV.CL.queryCountryOut.LsregQuery;

namespace Shell
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            SystemContext.SetUser(new UserInfo { OrgCode = ConfigurationManager.AppSettings["OrgCode"] });
            HSNProxy.ServerUrl = ConfigurationManager.AppSettings["ServerUrl"];

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem query = new ToolStripMenuItem("境外放款查询");
            query.DropDownItems.Add("境外放款签约登记列表", null, (s, e) => new LsregQueryMain().OnDrillDown());
            menu.Items.Add(query);

            Form main = new Form { Text = "客户端 - 机构 " + SystemContext.GetUser().OrgCode, IsMdiContainer = true, Width = 1000, Height = 680, MainMenuStrip = menu };
            main.Controls.Add(menu);
            Application.Run(main);
        }
    }
}
