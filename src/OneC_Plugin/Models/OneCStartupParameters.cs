using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OneC_Plugin.Models
{
    /// <summary>
    /// Launch settings; the DisplayName on each property holds its command-line switch, and
    /// PathToPlatform has none because it is the executable itself.
    /// </summary>
    public class OneCStartupParameters
    {
        /// <summary>
        /// Версия запускаемой платформы
        /// </summary>
        public PlatformType PlatformType { get; set; } = PlatformType.V83;

        public OneCStartupParameters() { }

        /// <summary>
        /// The is_server flag decides where db_catalog goes: DbAddress for a server, DbCatalog
        /// otherwise. The other field stays null.
        /// </summary>
        public OneCStartupParameters(string path_to_platform, string db_catalog, string user_name, string password, bool is_server)
        {
            PathToPlatform = path_to_platform;
            Login = user_name;
            // An empty password is stored as null, the same as a missing one.
            Password = string.IsNullOrEmpty(password) ? null : password;
            if (is_server)
                DbAddress = db_catalog;
            else
                DbCatalog = db_catalog;
        }

        /// <summary>
        /// каталог файловой информационной базы
        /// </summary>
        [DisplayName("/F")]
        public string DbCatalog { get; set; }

        /// <summary>
        /// адрес сервера 1С предприятия в формате 'имя_сервера/имя_базы'
        /// </summary>
        [DisplayName("/S")]
        public string DbAddress { get; set; }

        /// <summary>
        /// исполняемый файл 1С
        /// </summary>
        public string PathToPlatform { get; set; }

        /// <summary>
        /// имя пользователя для авторизации
        /// </summary>
        [DisplayName("/N")]
        public string Login { get; set; }

        /// <summary>
        /// пароль для авторизации
        /// </summary>
        [DisplayName("/P")]
        public string Password { get; set; }

        /// <summary>
        /// WS-ссылка подключения к базе
        /// </summary>
        [DisplayName("/WS")]
        public string WSUrl { get; set; }

        /// <summary>
        /// Имя информационной базы, с которой необходимо установить соединение.
        /// Параметр не зависит от регистра.
        /// </summary>
        [DisplayName("/IBName")]
        public string DbName { get; set; }

        /// <summary>
        /// Строка соединения с информационной базой, с которой необходимо установить соединение.
        /// Параметр не зависит от регистра.Если параметр не определен, устанавливается соединение с базой,
        /// заданной параметрами /S или /F
        /// </summary>
        [DisplayName("/IBConnectionString")]
        public string ConnectionString { get; set; }

        /// <summary>
        /// Проверка параметров запуска 1С на валидность
        /// </summary>
        /// <param name="message">сообщение об ошибке валидации</param>
        /// <returns>сигнал об валидности параметров запуска 1С</returns>
        public bool Validate(out string message)
        {
            message = string.Empty;
            // Only the executable path is validated; the base location, credentials and other
            // switches are not checked here.
            if (string.IsNullOrWhiteSpace(PathToPlatform))
            {
                message = $"Не указана обязательная настройка {nameof(PathToPlatform)} - расположение 1С";
                return false;
            }
            else if (!File.Exists(PathToPlatform))
            {
                message = $"Не найден запускаемый файл 1С по пути {nameof(PathToPlatform)}: {PathToPlatform}";
                return false;
            }
            return true;
        }
    }

    public enum PlatformType
    {
        /// <summary>
        /// V82
        /// </summary>
        V82,
        /// <summary>
        /// V83
        /// </summary>
        V83
    }
}
