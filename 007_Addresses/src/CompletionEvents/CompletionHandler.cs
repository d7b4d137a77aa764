namespace CompletionEvents
{
	/// <param name="sender">Источник события</param>
	/// <param name="e">Параметры события</param>
	public delegate void CompletionHandler(object sender, System.EventArgs e);
}
