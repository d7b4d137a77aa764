namespace ProgressEvents
{
	/// <param name="sender">Источник события</param>
	/// <param name="e">Параметры события</param>
	public delegate void ProgressHandler(object sender, System.EventArgs e);
}
