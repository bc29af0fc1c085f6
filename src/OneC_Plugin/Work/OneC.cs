using Newtonsoft.Json;
using OneC_Plugin.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using XHE.Plugin;
using XHEPluginsCommon.Attributes;
using XHEPluginsCommon.Tools;
namespace OneC_Plugin.Work
{
    /// <summary>
    /// Класс, содержащий статические методы, выполняемые в рабочих процессах XHE
    /// </summary>
    [WorkClass]
    public static class OneC
    {
        /// <summary>
        /// Выполняет запуск команды, переданной в <paramref name="command"/> с параметрами запуска из
        /// десериализованного объекта <paramref name="oneCParameters"/>
        /// </summary>
        /// <param name="command">Команда, которую нужно выполнить</param>
        /// <param name="oneCParameters">Объект с параметрами запуска 1С</param>
        /// <param name="logError">Сообщение, выводимое в случае возникновения ошибки</param>
        /// <returns>True если запуск выполнен без ошибок, иначе - false</returns>
        private static bool OneCRunCmdCommand(string command, OneCStartupParameters oneCParameters, string logError, string customCommands = "")
        {
            try
            {
                // Nothing is launched unless the startup parameters pass validation. On failure
                // the reason goes to the debug pane and the method returns false.
                if (oneCParameters.Validate(out var errorDescription))
                {
                    var process_1c = new Process();
                    process_1c.StartInfo.UseShellExecute = true;
                    process_1c.StartInfo.FileName = oneCParameters.PathToPlatform;
                    // The final argument line is the mode keyword, then the startup parameters as
                    // space-separated pairs such as /F "C:\base", each value in double quotes so that
                    // a path or password with spaces stays one argument, then the operation-specific
                    // switches.
                    // Because customCommands comes last, its switches follow the connection
                    // parameters.
                    process_1c.StartInfo.Arguments = command + " " + oneCParameters.CreateArgumentsString(" ", " ", "\"") + " " + customCommands;
                    process_1c.StartInfo.CreateNoWindow = true;
                    process_1c.StartInfo.ErrorDialog = false;
                    // The working directory is set to the platform executable's folder, so
                    // relative paths resolve there rather than in the host's directory.
                    process_1c.StartInfo.WorkingDirectory = Path.GetDirectoryName(oneCParameters.PathToPlatform);
                    // The method returns true as soon as the process has started. It does not wait
                    // for 1C to finish, and it does not read the exit code. A true result
                    // therefore means only that the launch succeeded, not that the operation did.
                    process_1c.Start();
                    process_1c.Dispose();

                    return true;
                }

                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка валидации входных параметров запуска 1С: {errorDescription}");

                return false;
            }
            catch (Exception e)
            {
                LoggerHelper.LogError(logError, Plgn1СPlugin.Current);
                LoggerHelper.LogError($"Ошибка{e.Message}", Plgn1СPlugin.Current);
                PluginBase._Connector?.AddErrorToDebugPane("Ошибка запуска команды");

            }

            return false;
        }

        /// <summary>
        /// Выполняет запуск команды, переданной в <paramref name="command"/> с параметрами запуска, переданными
        /// в виде сериализованного объекта <paramref name="startUpParameters"/>
        /// </summary>
        /// <param name="command">Команда, которую нужно выполнить</param>
        /// <param name="startUpParameters">Сериализованный объект с параметрами запуска 1С</param>
        /// <param name="logError">Сообщение, выводимое в случае возникновения ошибки</param>
        /// <returns>True если запуск выполнен без ошибок, иначе - false</returns>
        private static bool OneCRunCmdCommand(string command, string startUpParameters, string logError, string customCommands = "")
        {
            // A null deserialization result, for example from a "null" JSON literal, is reported
            // as a deserialization error instead of being passed on to validation.
            var parameters = JsonConvert.DeserializeObject<OneCStartupParameters>(startUpParameters);

            if (parameters != null)
            {
                return OneCRunCmdCommand(command, parameters, logError, customCommands);
            }

            PluginBase._Connector?.AddErrorToDebugPane("Ошибка десериализации входных параметров запуска 1С");
            return false;
        }

        /// <summary>
        /// Формирует строку подключения в информационную базу
        /// </summary>
        /// <param name="db_file_location">Путь к информационной базе</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <returns>Сформированная строка подключения, либо пустая строка в случае ошибки</returns>
        [CodeGeneration(module: "Config")]
        public static string get_db_file_connection([FilePath] string db_file_location,  string user_name, string password)
        {
            var connection_string = new OneCFileDbConnectionString(db_file_location, user_name, password);

            if (connection_string.Validate(out var errorDescription))
            {
                // Values are wrapped in double quotes inside the connection string. For example, a
                // path containing spaces stays within a single File="..." pair.
                return connection_string.CreateArgumentsString(";", "=", "\"");
            }

            PluginBase._Connector?.AddErrorToDebugPane("Ошибка get_db_file_connection: " + errorDescription);
            return string.Empty;
        }

        /// <summary>
        /// Формирует строку подключения в файловую информационную базу 1С из десериализованного
        /// объекта с параметрами подключения
        /// </summary>
        /// <param name="json_db_file_settings">Сериализованный объект с параметрами подключения к файловой информационной базе</param>
        /// <returns>Сформированная строка подключения, либо пустая строка в случае ошибки</returns>
        [CodeGeneration(module: "Config")]
        public static string get_db_file_connection_custom(string json_db_file_settings)
        {
            var connection_string = JsonConvert.DeserializeObject<OneCFileDbConnectionString>(json_db_file_settings);

            string errorDescription = string.Empty;
            // A failed deserialization leaves errorDescription empty, so nothing is reported to
            // the debug pane. The caller only sees an empty string.
            if (connection_string != null && connection_string.Validate(out errorDescription))
            {
                return connection_string.CreateArgumentsString(";", "=", "\"");
            }

            if (!string.IsNullOrEmpty(errorDescription)) { 
                PluginBase._Connector?.AddErrorToDebugPane("Ошибка get_db_file_connection_custom: " + errorDescription);
            }

            return string.Empty;
        }

        /// <summary>
        /// Формирует строку подключения в серверную информационную базу 1С
        /// </summary>
        /// <param name="server_name">Имя кластера с рабочим процессом 1С</param>
        /// <param name="db_name">Имени информационной базы на сервере</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <returns>Сформированная строка подключения, либо пустая строка в случае ошибки</returns>
        [CodeGeneration(module: "Config")]
        public static string get_db_server_connection(string server_name, string db_name, string user_name, string password)
        {
            var connection_string = new OneCServerDbConnectionString(server_name, db_name, user_name, password);

            if (connection_string.Validate(out var errorDescription))
            {
                return connection_string.CreateArgumentsString(";", "=", "\"");
            }

            PluginBase._Connector?.AddErrorToDebugPane("Ошибка get_db_server_connection: " + errorDescription);
            return string.Empty;
        }

        /// <summary>
        /// Формирует строку подключения в серверную информационную базу 1С из десериализованного
        /// объекта с параметрами подключения
        /// </summary>
        /// <param name="json_db_server_settings">Сериализованный объект с параметрами подключения к серверной информационной базе</param>
        /// <returns>Сформированная строка подключения, либо пустая строка в случае ошибки</returns>
        [CodeGeneration(module: "Config")]
        public static string get_db_server_connection_custom(string json_db_server_settings)
        {
            var connection_string = JsonConvert.DeserializeObject<OneCServerDbConnectionString>(json_db_server_settings);

            string errorDescription = string.Empty;
            // A failed deserialization produces no debug message here either, only an empty
            // result.
            if (connection_string != null && connection_string.Validate(out errorDescription))
            {
                return connection_string.CreateArgumentsString(";", "=", "\"");
            }

            if (!string.IsNullOrEmpty(errorDescription))
            {
                PluginBase._Connector?.AddErrorToDebugPane("Ошибка get_db_server_connection_custom: " + errorDescription);
            }

            return string.Empty;
        }

        /// <summary>
        /// Выполняет выгрузку конфигурации информационной базы в файл конфигурации
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="config_path">Путь, по которому будет выполнена выгрузка. Расширение выгружаемого файла должно быть .cf</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - выгрузка выполнена успешно, false - выгрузка выполнена с ошибками или она не выполнилась</returns>
        [CodeGeneration(module: "Config")]
        public static bool dump_config(string path_to_platform, string db_catalog, string user_name, string password, [FilePath] string config_path, bool is_server)
        {
            // GetDirectoryName returns an empty string for a bare file name, and
            // Directory.Exists("") is false. The output path must therefore include a folder.
            var catalog = Path.GetDirectoryName(config_path);

            if (!Directory.Exists(catalog))
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка dump_config: директория {catalog} не существует");
                return false;
            }

            // The extension check is exact and case-sensitive, so "base.CF" is rejected. A path
            // without an extension is rejected as well.
            if (Path.GetExtension(config_path) != ".cf")
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка dump_config: расширение файла конфигурации должно быть .cf");
                return false;
            }

            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось создать файл конфигурации. Проверьте параметры подключения", $"/DumpCfg \"{config_path}\" /Visible");
        }

        /// <summary>
        /// Выполняет загрузку файла конфигурации в информационную базу
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="config_path">Путь к файлу конфигурации, который будет загружен</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - загрузка файла конфигурации выполнена успешно, false - загрузка выполнена с ошибкой или не выполнилась</returns>
        [CodeGeneration(module: "Config")]
        public static bool load_config(string path_to_platform, string db_catalog, string user_name, string password, [FilePath] string config_path, bool is_server)
        {
            // Only the file's existence is checked before launching. Its extension is not
            // validated.
            if (!File.Exists(config_path))
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка load_config: не найден файл {config_path}");
                return false;
            }

            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось загрузить файл конфигурации. Проверьте параметры подключения", $"/LoadCfg \"{config_path}\" /Visible");
        }

        /// <summary>
        /// Выполняет обновление конфигурации
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="config_path">Путь к файлу конфигурации, который будет загружен</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - обновление выполнено успешно, false - обновление выполнено с ошибкой или не обновилась</returns>
        [CodeGeneration(module: "Config")]
        public static bool update_config(string path_to_platform, string db_catalog, string user_name, string password, [FilePath] string config_path, bool is_server)
        {
            // The /UpdateDBCfg switch follows /UpdateCfg, so after the configuration update is
            // loaded it is also applied to the database structure.
            if (!File.Exists(config_path))
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка update_config: не найден файл {config_path}");
                return false;
            }

            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось обновить конфигурацию 1С. Проверьте параметры подключения", $"/UpdateCfg \"{config_path}\" /UpdateDBCfg");
        }

        /// <summary>
        /// Запускает конфигурацию информационной базы в режиме "1С Предприятие"
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - запуск выполнен успешно, false - запуск выполнен с ошибкой или не выполнился</returns>
        [CodeGeneration(module: "StartUp")]
        public static bool open_enterprise(string path_to_platform, string db_catalog, string user_name, string password, bool is_server)
        {
            return OneCRunCmdCommand("ENTERPRISE", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось открыть 1С Предприятие. Проверьте параметры подключения");
        }

        /// <summary>
        /// Запускает конфигурацию информационной базы в режиме "1С Предприятие". Принимает параметры запуска в виде сериализованного объекта
        /// </summary>
        /// <param name="json_startup_parameters">Сериализованный объект с параметрами запуска 1С</param>
        /// <returns>True - запуск выполнен успешно, false - запуск выполнен с ошибкой или не выполнился</returns>
        [CodeGeneration(module: "StartUp")]
        public static bool open_enterprise_custom(string json_startup_parameters)
        {
            return OneCRunCmdCommand("ENTERPRISE", json_startup_parameters, "Не удалось открыть 1С Предприятие. Проверьте параметры подключения");
        }

        /// <summary>
        /// Запускает конфигурацию информационной базы в режиме "Конфигуратор"
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - запуск выполнен успешно, false - запуск выполнен с ошибкой или не выполнился</returns>
        [CodeGeneration(module: "StartUp")]
        public static bool open_configurator(string path_to_platform, string db_catalog, string user_name, string password, bool is_server)
        {
            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось открыть 1С в режиме конфигуратора. Проверьте параметры подключения");
        }

        /// <summary>
        /// Запускает конфигурацию информационной базы в режиме "Конфигуратор". Принимает параметры запуска в виде сериализованного объекта
        /// </summary>
        /// <param name="json_startup_parameters">Сериализованный объект с параметрами запуска 1С</param>
        /// <returns>True - запуск выполнен успешно, false - запуск выполнен с ошибкой или не выполнился</returns>
        [CodeGeneration(module: "StartUp")]
        public static bool open_configurator_custom(string json_startup_parameters)
        {
            return OneCRunCmdCommand("DESIGNER", json_startup_parameters, "Не удалось открыть 1С в режиме конфигуратора. Проверьте параметры подключения");
        }

        /// <summary>
        /// Выполняет выгрузку информационной базы в dt - файл
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="output_db_path">Путь для выгружаемой информационной базы. Расширение должно быть .dt</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - выгрузка выполнена успешно, false - выгрузка не была выполнена или выполнена с ошибкой</returns>
        [CodeGeneration(module: "Database")]
        public static bool dump_db(string path_to_platform, string db_catalog, string user_name, string password, [FilePath] string output_db_path, bool is_server)
        {
            var catalog = Path.GetDirectoryName(output_db_path);

            if (!Directory.Exists(catalog))
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка dump_base: директория {catalog} не существует");
                return false;
            }

            // As with configuration dumps, the ".dt" check is case-sensitive, and a path without a
            // folder fails the directory check above it.
            if (Path.GetExtension(output_db_path) != ".dt")
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка dump_base: расширение выгружаемой БД должно быть .dt");
                return false;
            }

            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось выгрузить базу. Проверьте параметры подключения", $"/DumpIB \"{output_db_path}\" /Visible");
        }

        /// <summary>
        /// Выполняет загрузку  dt - файла информационной базы
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположена новая информационная база</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="input_db_path">Путь к загружаемой БД. Расширение должно быть .dt</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - загрузка выполнена успешно, false - загрузка не была выполнена или выполнена с ошибкой</returns>
        [CodeGeneration(module: "Database")]
        public static bool restore_db(string path_to_platform, string db_catalog, string user_name, string password, [FilePath] string input_db_path, bool is_server)
        {
            // The source dump must exist. Its extension is not checked, despite what the parameter
            // description says.
            if (!File.Exists(input_db_path))
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка restore_db: не найден файл {input_db_path}");
                return false;
            }

            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось загрузить базу. Проверьте параметры подключения", $"/RestoreIB \"{input_db_path}\" /Visible");
        }

        /// <summary>
        /// Выполняет выгрузку настроек информационной базы в файл
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="output_db_path">Путь для файла, в котором будут сохранены настройки информационной базы</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        [CodeGeneration(module: "Database")]
        public static bool save_db_config(string path_to_platform, string db_catalog, string user_name, string password, [FilePath] string output_db_path, bool is_server)
        {
            // Only the target folder is checked here. Unlike the other dump methods, no particular
            // extension is required.
            var catalog = Path.GetDirectoryName(output_db_path);

            if (!Directory.Exists(catalog))
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка save_db_config: директория {catalog} не существует");
                return false;
            }

            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server), "Не удалось выгрузить натройки базы данных. Проверьте параметры подключения", $"/DumpDBCfg \"{output_db_path}\" /Visible");
        }

        /// <summary>
        /// Создает файловую или серверную информационную базу
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="connection_string">Строка подключения</param>
        /// <param name="db_name">Имя создаваемой информационной базы</param>
        /// <param name="db_template">Путь к шаблону, по которому будет создана информационная база (в формате dt).
        /// Можно оставить пустым, если шаблон не нужен</param>
        /// <returns>True - при создании информационной базы ошибок не возникло, false - информационная база не создана или была создана с ошибками</returns>
        [CodeGeneration(module: "Database")]
        public static bool create_db(string path_to_platform, string connection_string, string db_name, string db_template)
        {
            // Only PathToPlatform is set here, so the connection string and the creation switches
            // travel entirely in the custom command part of CREATEINFOBASE. The /AddInList and /UseTemplate switches
            // are added only when their values are non-empty.
            return OneCRunCmdCommand("CREATEINFOBASE", new OneCStartupParameters
                {
                    PathToPlatform = path_to_platform,
                },
                "Не удалось создать базу данных. Проверьте параметры подключения",
                $"{connection_string} " +
                $"{(string.IsNullOrEmpty(db_name) ? "" : "/AddInList \"" + db_name + "\"")} " +
                $"{(string.IsNullOrEmpty(db_template) ? "" : "/UseTemplate \"" + db_template + "\"")} /Visible");
        }

        /// <summary>
        /// Выполняет пакетное обновление конфигурации информационной базы
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - обновление выполнено без ошибок, false - обновление выполнено с ошибками или не выполнилось</returns>
        [CodeGeneration(module: "Database")]
        public static bool update_db_config(string path_to_platform, string db_catalog, string user_name, string password, bool is_server)
        {
            // The /UC switch supplies the unlock code "ПакетноеОбновлениеКонфигурацииИБ". It has
            // to match the code the database expects while it is locked.
            return OneCRunCmdCommand("DESIGNER", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server),
                "Не удалось выполнить команду пакетного обновления БД. Проверьте параметры подключения",
                "/DisableStartupMessages /UpdateDBCfg /UC ПакетноеОбновлениеКонфигурацииИБ");
        }

        /// <summary>
        /// Завершает работу пользователей информационной базы
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - команда выполнена без ошибок, false - возникла ошибка при выполнении команды</returns>
        [CodeGeneration(module: "Commands")]
        public static bool users_logout(string path_to_platform, string db_catalog, string user_name, string password, bool is_server)
        {
            // The /C switch passes the text "ЗавершитьРаботуПользователей" as a launch parameter
            // in user mode. What happens next depends on the configuration, which must interpret
            // that parameter.
            return OneCRunCmdCommand("ENTERPRISE", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server),
                "Не удалось корректно выполнить команду завершения работы пользователей. Проверьте параметры подключения",
                $"/C ЗавершитьРаботуПользователей");
        }

        /// <summary>
        /// Разрешает работу пользователям информационной базы
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <returns>True - команда выполнена без ошибок, false - возникла ошибка при выполнении команды</returns>
        [CodeGeneration(module: "Commands")]
        public static bool users_allow_login(string path_to_platform, string db_catalog, string user_name, string password, bool is_server)
        {
            // For a file database, every *.cdn file in the top level of the database folder is
            // deleted before the unlock command runs. Subfolders are left alone. A server database
            // skips this step. If db_catalog does not exist, EnumerateFiles throws here, before
            // any launch is attempted.
            if (!is_server)
            {
                foreach (var file in Directory.EnumerateFiles(db_catalog, "*.cdn", SearchOption.TopDirectoryOnly))
                {
                    File.Delete(file);
                }
            }         

            // The "РазрешитьРаботуПользователей" launch parameter relies on the configuration
            // recognising it, just like the logout command.
            return OneCRunCmdCommand("ENTERPRISE", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server),
                "Не удалось корректно выполнить команду разрешения входа пользователей. Проверьте параметры подключения",
                $"/C РазрешитьРаботуПользователей");
        }

        /// <summary>
        /// Выполняет заранее подготовленную обработку. Формат обработки - .epf
        /// </summary>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="db_catalog">Каталог, в котором расположены конфигурационные файлы информационной базы</param>
        /// <param name="user_name">Имя пользователя</param>
        /// <param name="password">Пароль к информационной базе</param>
        /// <param name="is_server">True - информационная база находится на сервере, false - в файлах</param>
        /// <param name="path_to_epf">Путь к обработке. Обработка должна иметь формат .epf</param>
        /// <returns>True - запуск обработки выполнен успешно, false - запуск обработки выполнен с ошибкой или не выполнился</returns>
        [CodeGeneration(module: "Commands")]
        public static bool execute_command_epf(string path_to_platform, string db_catalog, string user_name, string password, bool is_server, [FilePath] string path_to_epf)
        {
            // Only the processing file's existence is checked. Its extension is not validated.
            if (!File.Exists(path_to_epf))
            {
                PluginBase._Connector?.AddErrorToDebugPane($"Ошибка execute_command_epf: не найден файл {path_to_epf}");
                return false;
            }

            return OneCRunCmdCommand("ENTERPRISE", new OneCStartupParameters(path_to_platform, db_catalog, user_name, password, is_server),
                "Не удалось выпонить команду. Проверьте параметры подключения", $"/EXECUTE \"{path_to_epf}\"");
        }

        /// <summary>
        /// Выполняет подключение COM-коннектора к информационной базе
        /// </summary>
        /// <param name="connection_string">Строка подключения: к файловой или серверной базе</param>
        /// <param name="platformType">Версия платформы 1С: V82 или V83</param>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <returns>Объект COM-коннектора для подключения к базе 1С</returns>
        private static dynamic get_connector(string connection_string, string platformType, string path_to_platform)
        {
            try
            {
                // The platform type is parsed case-insensitively, so "v82" is accepted. An
                // unparseable or empty value falls back to V83.
                var isParsed = Enum.TryParse(platformType, true, out PlatformType type);

                var comConnector = new COMConnector();
                dynamic connectorInstance = comConnector.GetComConnectorInstance(new OneCStartupParameters { PlatformType = isParsed ? type : PlatformType.V83, PathToPlatform = path_to_platform });
                // The returned object is the live connection produced by the COM connector's
                // Connect. Callers must hand it to connector_release when they are done with it.
                return connectorInstance.Connect(connection_string);
            }
            catch (Exception ex)
            {
                LoggerHelper.LogError($"Ошибка создания COM-коннектора. Причина: {ex.Message}", Plgn1СPlugin.Current);
                return null;
            }

        }

        /// <summary>
        /// Выполняет освобождение COM-объекта из памяти программы
        /// </summary>
        /// <param name="connector">COM-объект для освобождения</param>
        private static void connector_release(dynamic connector)
        {
            // Null is accepted here because get_connector returns null on failure.
            if (connector != null)
            {
                Marshal.ReleaseComObject(connector);
            }
        }

        /// <summary>
        /// Выполняет получение всех имен справочников в информационной базе
        /// </summary>
        /// <param name="connection_string">Строка подключения: к файловой или серверной информационной базе</param>
        /// <param name="platform_type">Тип платформы 1С: V82 или V83</param>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <returns>Имена справочников в информационной базе, каждое на новой строке
        /// Если имена получить не удалось, возвращается пустая строка</returns>
        [CodeGeneration(module: "Catalogs")]
        public static string get_catalogs_names(string connection_string, string platform_type, string path_to_platform)
        {
            var connector = get_connector(connection_string, platform_type, path_to_platform);

            if (connector != null)
            {
                var catalogs = new List<string>();

                foreach (var item in connector.Metadata.Catalogs)
                {
                    catalogs.Add(item.Name);
                }

                // The connection is released only after enumeration has finished. Iterating
                // Metadata after release would use a freed COM object.
                connector_release(connector);

                // Names are joined with Environment.NewLine. A database with no catalogs gives an
                // empty string, the same as a connection failure.
                return string.Join(Environment.NewLine, catalogs);
            }

            return string.Empty;
        }

        /// <summary>
        /// Выполняет запрос к указанному справочнику для получения всех полей и значений его строк
        /// </summary>
        /// <param name="connection_string">Строка подключения: к файловой или серверной информационной базе</param>
        /// <param name="platform_type">Тип платформы 1С: V82 или V83</param>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="catalog_name">Название каталога, по которому необходимо получить все строки со значениями</param>
        /// <returns>Строки из справочника и их значения. Строки представляют списков словарей, в которых ключ - имя поля, а значение - значение,
        /// возвращается в виде сериализованного объекта
        /// Если данные получить не удалось, возвращается пустая строка</returns>
        [CodeGeneration(module: "Catalogs")]
        public static string get_catalog_by_name(string connection_string, string platform_type, string path_to_platform, string catalog_name)
        {
            var connector = get_connector(connection_string, platform_type, path_to_platform);

            if (connector != null)
            {
                var catalog = new List<Dictionary<string, dynamic>>();
                foreach (var item in connector.Metadata.Catalogs)
                {
                    // Catalog names are compared case-insensitively, the same way as document
                    // names. If no catalog matches, the result is "[]".
                    if (item.Name.ToLower() == catalog_name.ToLower())
                    {
                        var query = connector.NewObject("Query");
                        query.Text = $"select * from catalog.{item.Name}";
                        var result = query.Execute().Unload();

                        for (int row = 0; row < result.Count(); row++)
                        {
                            // Values keep their own type (number, date, reference), as in documents.
                            var line = new Dictionary<string, dynamic>();
                            // Each row is added before its columns are read. A column that throws
                            // is skipped by the empty catch, so it is absent from that row's
                            // dictionary.
                            catalog.Add(line);

                            for (int i = 0; i < result.Columns.Count(); i++)
                            {
                                try
                                {
                                    var name = result.Columns.Get(i).Name;
                                    var value = result.Get(row).Get(i);

                                    // Dictionary.Add throws if a column name repeats. That
                                    // exception is swallowed like any other per-column error, so
                                    // the repeated column is left out.
                                    line.Add(name, value);
                                }
                                catch { }
                            }
                        }
                    }
                }

                // The release happens after every query has run, because the query objects are
                // created through this connection.
                connector_release(connector);

                return JsonConvert.SerializeObject(catalog);
            }

            return string.Empty;
        }

        /// <summary>
        /// Выполняет получение всех имен документов в информационной базе
        /// </summary>
        /// <param name="connection_string">Строка подключения: к файловой или серверной информационной базе</param>
        /// <param name="platform_type">Тип платформы 1С: V82 или V83</param>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <returns>Имена документов в информационной базе, каждое на новой строке
        /// Если имена получить не удалось, возвращается пустая строка</returns>
        [CodeGeneration(module: "Documents")]
        public static string get_documents_names(string connection_string, string platform_type, string path_to_platform)
        {
            var connector = get_connector(connection_string, platform_type, path_to_platform);

            if (connector != null)
            {
                var documents = new List<string>();

                foreach (var item in connector.Metadata.Documents)
                {
                    documents.Add(item.Name);
                }

                connector_release(connector);

                // As with catalogs, an empty result cannot be told apart from a failed connection.
                return string.Join(Environment.NewLine, documents);
            }

            return string.Empty;
        }

        /// <summary>
        /// Выполняет запрос к указанному типу документа для получения всех полей и значений его строк
        /// </summary>
        /// <param name="connection_string">Строка подключения: к файловой или серверной информационной базе</param>
        /// <param name="platform_type">Тип платформы 1С: V82 или V83</param>
        /// <param name="path_to_platform">Полный путь к 1cestart.exe</param>
        /// <param name="doc_name">Название документа, по которому необходимо получить все строки со значениями</param>
        /// <returns>Строки из документов и их значения. Строки представляют списков словарей, в которых ключ - имя поля, а значение - значение,
        /// возвращается в виде сериализованного объекта. 
        /// Если данные получить не удалось, возвращается пустая строка</returns>
        [CodeGeneration(module: "Documents")]
        public static string get_document_by_name(string connection_string, string platform_type, string path_to_platform, string doc_name)
        {
            var connector = get_connector(connection_string, platform_type, path_to_platform);

            if (connector != null)
            {
                var documents = new List<Dictionary<string, dynamic>>();
                foreach (var item in connector.Metadata.Documents)
                {
                    // Document names are compared case-insensitively, so "sales" matches a
                    // document named "Sales". Every metadata entry is checked. If no entry
                    // matches, the method returns an empty JSON array "[]", not an empty string.
                    if (item.Name.ToLower() == doc_name.ToLower())
                    {
                        var query = connector.NewObject("Query");
                        query.Text = $"select * from document.{item.Name}";
                        var result = query.Execute().Unload();

                        for (int row = 0; row < result.Count(); row++)
                        {
                            var line = new Dictionary<string, dynamic>();

                            // The row dictionary is added to the list before it is filled. A row
                            // whose columns all fail still appears in the output, as an empty
                            // object.
                            documents.Add(line);
                            dynamic doc_ref = null;

                            for (int i = 0; i < result.Columns.Count(); i++)
                            {
                                try
                                {
                                    // A field is treated as a tabular section when the metadata
                                    // can find a section with that column's name. Otherwise the
                                    // column's value is stored directly in the row dictionary.
                                    var name = (string)result.Columns.Get(i).Name;

                                    if (item.TabularSections.Find(name) == null)
                                    {
                                        var value = result.Get(row).Get(i);

                                        line.Add(name, value);

                                        // The document reference is captured from the "Ref" column
                                        // so that later tabular section queries can filter by it.
                                        // This only works if "Ref" comes before the tabular
                                        // section columns in the result. If it comes later,
                                        // doc_ref is still null when the section query runs.
                                        if (name == "Ref")
                                        {
                                            doc_ref = value;
                                        }
                                    }
                                    else
                                    {
                                        var query_details = connector.NewObject("Query");
                                        // The tabular section query is parameterised with &Ref, so
                                        // it returns only the lines belonging to the current
                                        // document row.
                                        query_details.Text = $"select * from document.{item.Name}.{name} as lines where lines.Ref=&Ref";
                                        query_details.SetParameter("Ref", doc_ref);

                                        var result_details = query_details.Execute().Unload();
                                        // The section's lines go under its name as one list, each line
                                        // keeping its values' own types.
                                        var section_lines = new List<Dictionary<string, dynamic>>();

                                        for (int detail_row = 0; detail_row < result_details.Count(); detail_row++)
                                        {
                                            var result_line = new Dictionary<string, dynamic>();
                                            for (int j = 0; j < result_details.Columns.Count(); j++)
                                            {
                                                result_line.Add(result_details.Columns.Get(j).Name, result_details.Get(detail_row).Get(j));
                                            }

                                            section_lines.Add(result_line);
                                        }

                                        line.Add(name, section_lines);
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }

                // The release happens after all document and tabular section queries have
                // completed.
                connector_release(connector);

                return JsonConvert.SerializeObject(documents);
            }

            return string.Empty;
        }

        /// <summary>
        /// Преобраует все публичные свойства объекта, которые помечены атрибутом DisplayName, в строку,
        /// наполненную парами Name=Value, разделенными указанным символом-разделителем
        /// </summary>
        /// <typeparam name="T">Тип объекта</typeparam>
        /// <param name="obj">Объект, в котором содержатся параметры подключения</param>
        /// <param name="delimeter">Символ-разделитель, разделяющий пары ключ-значение</param>
        /// <param name="separator">Разделитель между ключом и значением, находящимися в одной паре</param>
        /// <param name="wrapper">Выделяющий символ - позволяет задать значения свойств, заключенных в кавычки, скобки и их т.п.</param>
        private static string CreateArgumentsString<T>(this T obj, string delimeter, string separator = " ", string wrapper = "")
        {
            // Builds "Name{separator}{wrapper}Value{wrapper}" pairs joined by the delimiter. Only
            // public properties that carry DisplayName and whose value is not null are included.
            // For example, with delimiter ";", separator "=" and wrapper "\"", two such properties
            // give File="C:\base";Usr="admin". Properties come from typeof(T), so T is the
            // declared type at the call site, not the runtime type of obj. Pair order follows the
            // order that reflection returns the properties in. An empty string value is still
            // emitted, for example as Pwd="".
            return string.Join(delimeter, typeof(T).GetProperties()
                .Where(prop => Attribute.IsDefined(prop, typeof(DisplayNameAttribute)) && prop.GetValue(obj) != null)
                .Select(prop =>
                {
                    var name = prop.GetCustomAttribute<DisplayNameAttribute>().DisplayName;
                    var value = prop.GetValue(obj).ToString();

                    return $"{name}{separator}{wrapper}{value}{wrapper}";
                }));
        }
    }
}
