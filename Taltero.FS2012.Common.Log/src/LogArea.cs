namespace Taltero.FS2012.Common.Log
{
	/// <summary>
	/// Where a record comes from; the numeric values are explicit, so existing ones must not be
	/// renumbered.
	/// </summary>
	public enum LogArea			//지점
	{
		Client = 0,				//Client
		Web = 1,				//Web
		Server = 2,				//Server
		Database = 3,			//Database
		EAI = 4,				//EAI
		Etc = 5,				//Etc
	}
}
