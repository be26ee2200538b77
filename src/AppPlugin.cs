/*
 * Builds both forms once in the constructor, the template after the working form it receives, and
 * every later call reuses those instances.
 */
using System.Threading.Tasks;

namespace Obsalin
{
	public class AppPlugin : IPlugin2
	{
		public readonly Account Account;
		public readonly FrmGaltaZa FrmPlugin;
		public readonly FrmTemplate FrmTemplate;

		public AppPlugin(Account account, dynamic frmMenu)
		{
			Account = account;
			FrmPlugin = new FrmGaltaZa(account, frmMenu);
			FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
		}

		public string Name()
		{
			// The separator between code and id comes from SERT with this key.
			return Account.Code + Module1.SERT("╲", 1053893979) + Account.Id;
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
			// With no await here, the returned task completes when FrmPlugin.Start returns.
			FrmPlugin.Start();
		}
	}
}
