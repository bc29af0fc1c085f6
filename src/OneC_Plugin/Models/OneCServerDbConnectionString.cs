using System.ComponentModel;

namespace OneC_Plugin.Models
{
    public class OneCServerDbConnectionString : OneCDbConnectionString
    {
        public OneCServerDbConnectionString() { }

        public OneCServerDbConnectionString(string serverName, string dbName, string userName, string password)
        {
            Login = userName;
            // An empty password is stored as null, the same as a missing one.
            Password = string.IsNullOrEmpty(password) ? null : password;
            ServerName = serverName;
            DbName = dbName;
        }

        /// <summary>
        /// имя сервера 1С:Предприятия
        /// </summary>
        [DisplayName("Srvr")]
        public string ServerName { get; set; }

        /// <summary>
        /// имя информационной базы на сервере 1С:Предприятия
        /// </summary>
        [DisplayName("Ref")]
        public string DbName { get; set; }

        /// <summary>
        /// Проверка строки подключения на валидность её параметров
        /// </summary>
        /// <param name="message">сообщение об ошибке валидации</param>
        /// <returns>сигнал об валидности строки подключения</returns>
        public override bool Validate(out string message)
        {
            message = string.Empty;

            // The server name is checked before the base name, so only the first missing one is
            // reported.
            if (string.IsNullOrWhiteSpace(ServerName))
            {
                message = $"Не указана настройка ServerName - имя сервера";
                return false;
            }
            else if (string.IsNullOrWhiteSpace(DbName))
            {
                message = $"Не указана настройка DbName - имя базы данных";
                return false;
            }
            
            // Only presence is checked here; the server's reachability and the base's existence
            // are not tested.
            return true;
        }
    }
}
