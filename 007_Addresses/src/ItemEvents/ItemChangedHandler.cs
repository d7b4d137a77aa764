namespace ItemEvents
{
	/// <param name="sender">Источник события</param>
	/// <param name="e">Параметры события</param>
	public delegate void ItemChangedHandler(object sender, ClientEvents.ClientConnectedEventArgs e);
}
