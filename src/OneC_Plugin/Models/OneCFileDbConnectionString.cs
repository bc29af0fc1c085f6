using System.ComponentModel;
using System.IO;
using System.Linq;

namespace OneC_Plugin.Models
{
    public class OneCFileDbConnectionString : OneCDbConnectionString
    {
        public OneCFileDbConnectionString() { }

        public OneCFileDbConnectionString(string dbFileLocation, string userName, string password)
        {
            Login = userName;
            // An empty password is stored as null, the same as a missing one.
            Password = string.IsNullOrEmpty(password) ? null : password;
            DbFileLocation = dbFileLocation;
        }


        /// <summary>
        /// Compared with ordinal equality, so "8.3.8 " or any other spelling is rejected.
        /// </summary>
        private readonly string[] supportVersions = new string[] { "8.2.14", "8.3.8" };
        /// <summary>
        /// Both the suffixed and the byte forms are accepted, e.g. "4k" and "4096", but "4K" is
        /// not.
        /// </summary>
        private readonly string[] supportPageSizes = new string[] { "4k", "8k", "16k", "32k", "64k", "4096", "8192", "16384", "32768", "65536" };

        /// <summary>
        /// каталог информационной базы файлового варианта
        /// </summary>
        [DisplayName("File")]
        public string DbFileLocation { get; set; }

        /// <summary>
        /// версия формата таблиц базы данных 
        /// 
        /// примечание:
        /// с 9.2.3 в формате 1cd базах появилась первая версия, начиная с неё файлы 1cd могут быть
        /// больше 2-х ГБ
        /// </summary>
        [DisplayName("DBFormat")]
        public string DbFormat { get; set; }

        /// <summary>
        /// размер блоков таблиц не ниже версии 9.2.3
        /// в 64Кб таблице (файле) может храниться порядка шестидесяти тысяч записей, в 4Кб – около
        /// пятнадцати тысяч. 
        /// из-за большего количества накладных расходов работа с файлами 1cd при размере блока в 64к
        /// может осуществляться на 5.3% медленее чем при размере блока 4к.
        /// Для данной базы 4к="4k"
        /// </summary>
        [DisplayName("DBPageSize")]
        public string PageSize { get; set; }

        /// <summary>
        /// Проверка строки подключения на валидность её параметров
        /// </summary>
        /// <param name="message">сообщение об ошибке валидации</param>
        /// <returns>сигнал об валидности строки подключения</returns>
        public override bool Validate(out string message)
        {
            // Checks run in a fixed order and stop at the first failure: format, page size, then
            // location.
            message = string.Empty;

            // An empty or whitespace-only format is allowed and skips the check.
            if (!string.IsNullOrWhiteSpace(DbFormat))
            {
                if (!supportVersions.Any(v => v == DbFormat))
                {
                    message = $"Допустимые значения для настройки {nameof(DbFormat)} - {string.Join(", ", supportVersions)}";
                    return false;
                }
            }

            // An empty or whitespace-only page size is allowed and skips the check.
            if (!string.IsNullOrWhiteSpace(PageSize))
            {
                if (!supportPageSizes.Any(v => v == PageSize))
                {
                    message = $"Допустимые значения для настройки {nameof(PageSize)} - {string.Join(", ", supportPageSizes)}";
                    return false;
                }
            }

            if (string.IsNullOrWhiteSpace(DbFileLocation))
            {
                message = $"Не указана настройка DbFileLocation - расположение файла базы данных";
                return false;
            }
            else if (!File.Exists(DbFileLocation) && !Directory.Exists(DbFileLocation))
            {
                message = $"Не найден файл базы данных по пути {nameof(DbFileLocation)}: {DbFileLocation}";
                return false;
            }

            return true;
        }
    }
}
