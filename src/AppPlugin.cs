/*
 * Wraps one account as a plugin, building a working form and a template form that holds it, and
 * forwards start, stop and count resets to the working form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin;

public class AppPlugin : IPlugin2
{
	public readonly Account Account;

	public readonly FrmTemplate FrmTemplate;

	public readonly FrmGaldaZo FrmPlugin;

	public AppPlugin(Account account, dynamic frmMenu)
	{
		Account = account;
		FrmPlugin = new FrmGaldaZo(account, frmMenu);
		FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
	}

	public string Name()
	{
		return Account.Code + Module1.SERT("\uEAFC", 1196092113) + Account.Id;
	}

	public FrmTemplate PluginForm()
	{
		return FrmTemplate;
	}

	public Task Start()
	{
		try
		{
			FrmPlugin.Start();
		}
		catch (Exception ex)
		{
			// Start errors come back as a faulted task rather than being thrown to the caller.
			return Task.FromException(ex);
		}
		return Task.CompletedTask;
	}

	public void Stop()
	{
		FrmPlugin.Close();
	}

	public void ResetCount()
	{
		FrmPlugin.ResetCount();
	}
}
