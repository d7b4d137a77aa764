namespace IxbeVelRegistration
{
	using VCLib.Server;

	/// <summary>
	/// The registration of the IxbeVel part beyond its two components (RegisterServices of
	/// IxbeVelModule): the chat's transfer types and its records by data name.
	/// </summary>
	public static class ProcessRegistrar
	{
		public static void RegisterAll(ProcessManager manager)
		{
			App.Chat.Registration.ChatTypeRegistry.RegisterChatTypes(global::AppContext.GetInstance());
		}
	}
}
