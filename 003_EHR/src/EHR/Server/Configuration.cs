using System.Diagnostics;
using System.Xml.XPath;
using System.Xml;
using System.Configuration;
using VCLib.Common;

namespace EHR.Server
{
	/// <summary>
	/// Содержит настройки сервера.
	/// Класс заполняется из файла конфигурации сервера.
	/// </summary>
	public class Configuration : IConfigurationSectionHandler
	{
		/// <summary>
		/// Configuration-section entry point. It fills the static settings below as a side effect
		/// and always returns null, so callers read values through the static getters, never
		/// through the returned object.
		/// </summary>
		public object Create(object parent, object configContext, XmlNode section)
		{
			ConfigReader.GetValueBoolean(section, "StateDiagramEnabled", ref stateDiagramEnabled, "value");
			ConfigReader.GetValueBoolean(section, "CCEnabled", ref ccEnabled, "value");

			// Each value is seeded with its current default and passed by ref, so a missing
			// element in the section keeps the default instead of resetting it.
			int ms = GetServerPollInterval();
			ConfigReader.GetValueInt32(section, "ServerPollInterval", ref ms);
			SetServerPollInterval(ms);

			ms = GetClientSendTimeout();
			ConfigReader.GetValueInt32(section, "ClientSendTimeout", ref ms);
			SetClientSendTimeout(ms);

			ms = GetClientAcceptTimeout();
			ConfigReader.GetValueInt32(section, "ClientAcceptTimeout", ref ms);
			SetClientAcceptTimeout(ms);

			ms = GetServerTotalTimeout();
			ConfigReader.GetValueInt32(section, "ServerTotalTimeout", ref ms);
			SetServerTotalTimeout(ms);

			ms = GetServerSendTimeout();
			ConfigReader.GetValueInt32(section, "ServerSendTimeout", ref ms);
			SetServerSendTimeout(ms);

			ms = GetServerAcceptTimeout();
			ConfigReader.GetValueInt32(section, "ServerAcceptTimeout", ref ms);
			SetServerAcceptTimeout(ms);

			ms = GetMessageTotalTimeout();
			ConfigReader.GetValueInt32(section, "MessageTotalTimeout", ref ms);
			SetMessageTotalTimeout(ms);

			// messageTimeout has no initializer, so without this element it stays 0.
			ms = GetMessageTimeout();
			ConfigReader.GetValueInt32(section, "MessageTimeout", ref ms);
			SetMessageTimeout(ms);

			// messageServiceInterval has no initializer, so without this element it stays 0.
			ms = GetMessageServiceInterval();
			ConfigReader.GetValueInt32(section, "MessageServiceInterval", ref ms);
			SetMessageServiceInterval(ms);

			ms = GetStartConnectAttempt();
			ConfigReader.GetValueInt32(section, "StartConnectAttempt", ref ms);
			SetStartConnectAttempt(ms);

			ms = GetStartConnectTimeout();
			ConfigReader.GetValueInt32(section, "StartConnectTimeout", ref ms);
			SetStartConnectTimeout(ms);

			// The section object itself carries no state; all results live in static fields.
			return null;
		}
		#region
		/// <summary>
		/// Нужно ли сохранять внутреннее состояние сеансов выполнения в БД.
		/// </summary>
		static bool stateDiagramEnabled = false;
		public static bool GetStateDiagramEnabled() { return stateDiagramEnabled; }

		/// <summary>
		/// Использовать функционал Call центра или нет
		/// </summary>
		static bool ccEnabled = false;
		public static bool GetCCEnabled() { return ccEnabled; }

		/// <summary>
		/// период, с которым сервер опрашивает БД на предмет появления новых входящих точек.
		/// </summary>
		static int serverPollInterval = 3000;
		public static int GetServerPollInterval() { return serverPollInterval; }
		/// <summary>
		/// Milliseconds, matching the other timeouts read through the same ms variable in Create.
		/// </summary>
		public static void SetServerPollInterval(int value) { serverPollInterval = value; }

		/// <summary>
		/// Интервал между повторными попытками.
		/// </summary>
		static int retryInterval = 10;
		public static int GetRetryInterval() { return retryInterval; }
		/// <summary>
		/// Create never reads retryInterval from the section, so it stays 10 unless set here in
		/// code.
		/// </summary>
		public static void SetRetryInterval(int value) { retryInterval = value; }

		/// <summary>
		/// Таймаут для отправки запроса с клиента на сервер.
		/// </summary>
		static int clientSendTimeout = 30000;
		public static int GetClientSendTimeout() { return clientSendTimeout; }
		public static void SetClientSendTimeout(int value) { clientSendTimeout = value; }

		/// <summary>
		/// Таймаут для получения ответа с сервера на клиенте.
		/// </summary>
		static int clientAcceptTimeout = 60000;
		public static int GetClientAcceptTimeout() { return clientAcceptTimeout; }
		public static void SetClientAcceptTimeout(int value) { clientAcceptTimeout = value; }

		/// <summary>
		/// Таймаут для получения запроса на сервере.
		/// </summary>
		static int serverTotalTimeout = 180000;
		/// <summary>
		/// Default 180000 ms is 3 minutes.
		/// </summary>
		public static int GetServerTotalTimeout() { return serverTotalTimeout; }
		public static void SetServerTotalTimeout(int value) { serverTotalTimeout = value; }

		/// <summary>
		/// Таймаут для отправки ответа с сервера на клиент.
		/// </summary>
		static int serverSendTimeout = 35000;
		public static int GetServerSendTimeout() { return serverSendTimeout; }
		public static void SetServerSendTimeout(int value) { serverSendTimeout = value; }

		/// <summary>
		/// Таймаут для ожидания приема ответа на сервере.
		/// </summary>
		static int serverAcceptTimeout = 65000;
		public static int GetServerAcceptTimeout() { return serverAcceptTimeout; }
		public static void SetServerAcceptTimeout(int value) { serverAcceptTimeout = value; }

		/// <summary>
		/// Таймаут для отправки сообщения.
		/// </summary>
		static int messageTotalTimeout = 300000;
		/// <summary>
		/// Default 300000 ms is 5 minutes.
		/// </summary>
		public static int GetMessageTotalTimeout() { return messageTotalTimeout; }
		public static void SetMessageTotalTimeout(int value) { messageTotalTimeout = value; }

		/// <summary>
		/// Таймаут ожидания приема ответа в процессе отправки сообщения.
		/// </summary>
		static int messageTimeout;
		public static int GetMessageTimeout() { return messageTimeout; }
		public static void SetMessageTimeout(int value) { messageTimeout = value; }

		/// <summary>
		/// Период запуска сервиса сообщений
		/// </summary>
		static int messageServiceInterval;
		public static int GetMessageServiceInterval() { return messageServiceInterval; }
		public static void SetMessageServiceInterval(int value) { messageServiceInterval = value; }

		/// <summary>
		/// На сколько раз попыток подключение к источнику, волокие python или создание процесса
		/// </summary>
		static int startConnectAttempt = 3;
		/// <summary>
		/// Attempt count rather than milliseconds, though Create reads it through the same ms
		/// variable.
		/// </summary>
		public static int GetStartConnectAttempt() { return startConnectAttempt; }
		public static void SetStartConnectAttempt(int value) { startConnectAttempt = value; }
		/// <summary>
		/// Таймает между попытками подключения к источнику
		/// </summary>
		static int startConnectTimeout = 5000;
		public static int GetStartConnectTimeout() { return startConnectTimeout; }
		/// <summary>
		/// Pause between connect attempts in milliseconds. With the defaults, 3 attempts spaced
		/// 5000 ms apart.
		/// </summary>
		public static void SetStartConnectTimeout(int value) { startConnectTimeout = value; }



		#endregion
		/// <summary>
		/// Вклчюение трассировки для Call-центра.
		/// </summary>
		static readonly BooleanSwitch traceCallCenter = new BooleanSwitch("TraceCallCenter", "Записывает в лог сообщения Call-центра.");
		/// <summary>
		/// Read from the TraceCallCenter switch in the diagnostics section of the configuration
		/// file, not from this section.
		/// </summary>
		public static bool GetCallCenterTraceEnabled()
		{
			return traceCallCenter.Enabled;
		}

		/// <summary>
		/// Вклчюение трассировки для Сервис Сообщений.
		/// </summary>
		static readonly BooleanSwitch traceMessageService = new BooleanSwitch("TraceMessageService", "Записывает в лог сообщения сервиса сообщений.");
		/// <summary>
		/// Read from the TraceMessageService switch in the diagnostics section, not from this
		/// section.
		/// </summary>
		public static bool GetMessageServiceTraceEnabled()
		{
			return traceMessageService.Enabled;
		}
	}
}
