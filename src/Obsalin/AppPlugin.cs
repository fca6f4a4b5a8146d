/*
 * Wraps one account as a host plugin by building a working form and a template form that is given
 * the working form. The host's start, stop and counter-reset calls all go to the working form.
 */
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmGdeRu FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmGdeRu(account, frmMenu);
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // The separator between the code and the id is produced by SERT at run time.
            return this.Account.Code + Module1.SERT("퀦", 1397084156 + 11) + this.Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        public async Task Start()
        {
            FrmPlugin.Start();
        }
    }
}
