// Stand-in for the framework's message table (ELDATRA.DC.INV.CL.Message): the codes this project uses.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ELDATRA.DC.INV.CL.Message
{
    public static class MessageHelper
    {
        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "COMMON1018", "获取详细信息失败，请稍后再试。" }
        };

        /// <summary>
        /// Shows the message of that code.
        /// </summary>
        public static void ShowMsg(string code)
        {
            MessageBox.Show(messages.TryGetValue(code, out string text) ? text : code, code);
        }
    }
}
