using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OneC_Plugin.Models
{
    /// <summary>
    /// Base for the file and server connection settings; the DisplayName on each property holds its
    /// key name, while the property name is what validation messages show.
    /// </summary>
    public abstract class OneCDbConnectionString
    {
        /// <summary>
        /// Returns false with a readable message on the first problem found; message is empty on
        /// success.
        /// </summary>
        public abstract bool Validate(out string message);

        /// <summary>
        /// имя пользователя для авторизации
        /// </summary>
        [DisplayName("Usr")]
        public string Login { get; set; }

        /// <summary>
        /// пароль для авторизации
        /// </summary>
        [DisplayName("Pwd")]
        public string Password { get; set; }

        /// <summary>
        /// Путь к файлу *.lic или строка в формате
        ///  "aaaa-bbbb-cccc-dddd-1цц-жжж-ээээ-юююю-я" 
        /// </summary>
        [DisplayName("LicDstr")]
        public string License { get; set; }

        /// <summary>
        /// значения параметров подписания exe-файла,
        ///  указанных через запятую
        /// </summary>
        [DisplayName("Z")]
        public string SignValues { get; set; }

    }
}
