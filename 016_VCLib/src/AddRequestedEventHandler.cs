/// <summary>Handles a list's AddRequested event.</summary>
public delegate void AddRequestedEventHandler(object sender, AddRequestedEventArgs e);
