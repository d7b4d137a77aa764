namespace Notifications
{
	/// <param name="sender">Источник события</param>
	/// <param name="e">Параметры события</param>
	public delegate void NotificationHandler(object sender, Commands.CommandEventArgs e);
}
