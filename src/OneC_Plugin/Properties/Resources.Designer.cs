namespace OneC_Plugin.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OneC_Plugin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentCulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Каталоги.
        /// </summary>
        internal static string ActivityCategory_Catalogs {
            get {
                return ResourceManager.GetString("ActivityCategory_Catalogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Команды.
        /// </summary>
        internal static string ActivityCategory_Commands {
            get {
                return ResourceManager.GetString("ActivityCategory_Commands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конфигурирование.
        /// </summary>
        internal static string ActivityCategory_Config {
            get {
                return ResourceManager.GetString("ActivityCategory_Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на База данных.
        /// </summary>
        internal static string ActivityCategory_Database {
            get {
                return ResourceManager.GetString("ActivityCategory_Database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операции с данными.
        /// </summary>
        internal static string ActivityCategory_DataOperation {
            get {
                return ResourceManager.GetString("ActivityCategory_DataOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документы.
        /// </summary>
        internal static string ActivityCategory_Documents {
            get {
                return ResourceManager.GetString("ActivityCategory_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предприятие.
        /// </summary>
        internal static string ActivityCategory_Enterprise {
            get {
                return ResourceManager.GetString("ActivityCategory_Enterprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хранилище.
        /// </summary>
        internal static string ActivityCategory_Repository {
            get {
                return ResourceManager.GetString("ActivityCategory_Repository", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск.
        /// </summary>
        internal static string ActivityCategory_StartUp {
            get {
                return ResourceManager.GetString("ActivityCategory_StartUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание базы данных.
        /// </summary>
        internal static string ActivityDescription_CreateDb {
            get {
                return ResourceManager.GetString("ActivityDescription_CreateDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание информационной базы 1с.
        /// </summary>
        internal static string ActivityDescription_CreateInfobase {
            get {
                return ResourceManager.GetString("ActivityDescription_CreateInfobase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выгрузка конфигурации в файл.
        /// </summary>
        internal static string ActivityDescription_DumpConfig {
            get {
                return ResourceManager.GetString("ActivityDescription_DumpConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание новой базы данных из конфигурации.
        /// </summary>
        internal static string ActivityDescription_DumpDb {
            get {
                return ResourceManager.GetString("ActivityDescription_DumpDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение команды, внешней обработки.
        /// </summary>
        internal static string ActivityDescription_ExecuteCommandEpf {
            get {
                return ResourceManager.GetString("ActivityDescription_ExecuteCommandEpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение внешний обработок.
        /// </summary>
        internal static string ActivityDescription_ExecuteExternal {
            get {
                return ResourceManager.GetString("ActivityDescription_ExecuteExternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение внешных обработок.
        /// </summary>
        internal static string ActivityDescription_ExecuteExternalDataProcessors {
            get {
                return ResourceManager.GetString("ActivityDescription_ExecuteExternalDataProcessors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск информации о справочнике.
        /// </summary>
        internal static string ActivityDescription_GetCatalogByName {
            get {
                return ResourceManager.GetString("ActivityDescription_GetCatalogByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Возвращает имя справочника.
        /// </summary>
        internal static string ActivityDescription_GetCatalogsNames {
            get {
                return ResourceManager.GetString("ActivityDescription_GetCatalogsNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к файл базе.
        /// </summary>
        internal static string ActivityDescription_GetDbFileConnection {
            get {
                return ResourceManager.GetString("ActivityDescription_GetDbFileConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к файл базе(Своя строка подключения).
        /// </summary>
        internal static string ActivityDescription_GetDbFileConnectionCustom {
            get {
                return ResourceManager.GetString("ActivityDescription_GetDbFileConnectionCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к серверной базе.
        /// </summary>
        internal static string ActivityDescription_GetDbServerConnection {
            get {
                return ResourceManager.GetString("ActivityDescription_GetDbServerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к серверной базе(Своя строка).
        /// </summary>
        internal static string ActivityDescription_GetDbServerConnectionCustom {
            get {
                return ResourceManager.GetString("ActivityDescription_GetDbServerConnectionCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск информации о документе.
        /// </summary>
        internal static string ActivityDescription_GetDocumentByName {
            get {
                return ResourceManager.GetString("ActivityDescription_GetDocumentByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получение имени документа.
        /// </summary>
        internal static string ActivityDescription_GetDocumentsNames {
            get {
                return ResourceManager.GetString("ActivityDescription_GetDocumentsNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка конфигураций из файла.
        /// </summary>
        internal static string ActivityDescription_LoadConfig {
            get {
                return ResourceManager.GetString("ActivityDescription_LoadConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузки внешней обработки в информационную базу.
        /// </summary>
        internal static string ActivityDescription_LoadExternalDataProcessor {
            get {
                return ResourceManager.GetString("ActivityDescription_LoadExternalDataProcessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск конфигуратора.
        /// </summary>
        internal static string ActivityDescription_OpenConfigurator {
            get {
                return ResourceManager.GetString("ActivityDescription_OpenConfigurator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск конфигуратора(Своя строка подключения).
        /// </summary>
        internal static string ActivityDescription_OpenConfiguratorCustom {
            get {
                return ResourceManager.GetString("ActivityDescription_OpenConfiguratorCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск 1с Предприятия.
        /// </summary>
        internal static string ActivityDescription_OpenEnterprise {
            get {
                return ResourceManager.GetString("ActivityDescription_OpenEnterprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск 1с Предприятия(Своя строка подключения).
        /// </summary>
        internal static string ActivityDescription_OpenEnterpriseCustom {
            get {
                return ResourceManager.GetString("ActivityDescription_OpenEnterpriseCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция чтения файла, в которой указан назначенный путь для выполнения.
        /// </summary>
        internal static string ActivityDescription_ReadExternalProcess {
            get {
                return ResourceManager.GetString("ActivityDescription_ReadExternalProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Записывает информацию о пользователе.
        /// </summary>
        internal static string ActivityDescription_RecordActionUser {
            get {
                return ResourceManager.GetString("ActivityDescription_RecordActionUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замена подстроки.
        /// </summary>
        internal static string ActivityDescription_ReplaceString {
            get {
                return ResourceManager.GetString("ActivityDescription_ReplaceString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поменять ссылку на внешний обработчик.
        /// </summary>
        internal static string ActivityDescription_ReplaseExternalProccesor {
            get {
                return ResourceManager.GetString("ActivityDescription_ReplaseExternalProccesor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выгрузка хранилища(по версиям) в файл.
        /// </summary>
        internal static string ActivityDescription_RepositoryDump {
            get {
                return ResourceManager.GetString("ActivityDescription_RepositoryDump", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление хранилища.
        /// </summary>
        internal static string ActivityDescription_RepositoryUpdate {
            get {
                return ResourceManager.GetString("ActivityDescription_RepositoryUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Восстановление базы данных из файла.
        /// </summary>
        internal static string ActivityDescription_RestoreDb {
            get {
                return ResourceManager.GetString("ActivityDescription_RestoreDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранение текущих настроек конфигурации.
        /// </summary>
        internal static string ActivityDescription_SaveDbConfig {
            get {
                return ResourceManager.GetString("ActivityDescription_SaveDbConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск и замена на внешнем обработчике.
        /// </summary>
        internal static string ActivityDescription_TransActionToProcessor {
            get {
                return ResourceManager.GetString("ActivityDescription_TransActionToProcessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление конфигураций.
        /// </summary>
        internal static string ActivityDescription_UpdateConfig {
            get {
                return ResourceManager.GetString("ActivityDescription_UpdateConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление конфигураций из информационной базы.
        /// </summary>
        internal static string ActivityDescription_UpdateDbConfig {
            get {
                return ResourceManager.GetString("ActivityDescription_UpdateDbConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешение работы пользователя.
        /// </summary>
        internal static string ActivityDescription_UsersAllowLogin {
            get {
                return ResourceManager.GetString("ActivityDescription_UsersAllowLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Завершение работы сеансов.
        /// </summary>
        internal static string ActivityDescription_UsersLogout {
            get {
                return ResourceManager.GetString("ActivityDescription_UsersLogout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция записи файла, в которой указан назначенный путь для записи.
        /// </summary>
        internal static string ActivityDescription_WriteExternalProcess {
            get {
                return ResourceManager.GetString("ActivityDescription_WriteExternalProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создать базу данных.
        /// </summary>
        internal static string ActivityDisplayName_CreateDb {
            get {
                return ResourceManager.GetString("ActivityDisplayName_CreateDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создать информационную базу 1с.
        /// </summary>
        internal static string ActivityDisplayName_CreateInfobase {
            get {
                return ResourceManager.GetString("ActivityDisplayName_CreateInfobase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выгрузить конфигурацию.
        /// </summary>
        internal static string ActivityDisplayName_DumpConfig {
            get {
                return ResourceManager.GetString("ActivityDisplayName_DumpConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание базы.
        /// </summary>
        internal static string ActivityDisplayName_DumpDb {
            get {
                return ResourceManager.GetString("ActivityDisplayName_DumpDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вызов команды во внешней обработке.
        /// </summary>
        internal static string ActivityDisplayName_ExecuteCommandEpf {
            get {
                return ResourceManager.GetString("ActivityDisplayName_ExecuteCommandEpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнить внешнюю обработку.
        /// </summary>
        internal static string ActivityDisplayName_ExecuteExternal {
            get {
                return ResourceManager.GetString("ActivityDisplayName_ExecuteExternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение внешних обработок.
        /// </summary>
        internal static string ActivityDisplayName_ExecuteExternalDataProcessors {
            get {
                return ResourceManager.GetString("ActivityDisplayName_ExecuteExternalDataProcessors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Найти информацию о справочнике.
        /// </summary>
        internal static string ActivityDisplayName_GetCatalogByName {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetCatalogByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получить список справочников.
        /// </summary>
        internal static string ActivityDisplayName_GetCatalogsNames {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetCatalogsNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получение строки подключения к файл базе.
        /// </summary>
        internal static string ActivityDisplayName_GetDbFileConnection {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetDbFileConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к файл базе(Своя строка).
        /// </summary>
        internal static string ActivityDisplayName_GetDbFileConnectionCustom {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetDbFileConnectionCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получение строки подключения к серверной базе.
        /// </summary>
        internal static string ActivityDisplayName_GetDbServerConnection {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetDbServerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получение строки подключения к серверной базе 1с(Своя строка).
        /// </summary>
        internal static string ActivityDisplayName_GetDbServerConnectionCustom {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetDbServerConnectionCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Найти информацию о документе.
        /// </summary>
        internal static string ActivityDisplayName_GetDocumentByName {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetDocumentByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получить список документов.
        /// </summary>
        internal static string ActivityDisplayName_GetDocumentsNames {
            get {
                return ResourceManager.GetString("ActivityDisplayName_GetDocumentsNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузки конфигурации из файла.
        /// </summary>
        internal static string ActivityDisplayName_LoadConfig {
            get {
                return ResourceManager.GetString("ActivityDisplayName_LoadConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка внешней обработки.
        /// </summary>
        internal static string ActivityDisplayName_LoadExternalDataProcessor {
            get {
                return ResourceManager.GetString("ActivityDisplayName_LoadExternalDataProcessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск конфигуратора.
        /// </summary>
        internal static string ActivityDisplayName_OpenConfigurator {
            get {
                return ResourceManager.GetString("ActivityDisplayName_OpenConfigurator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск конфигуратора(Своя строка подключения).
        /// </summary>
        internal static string ActivityDisplayName_OpenConfiguratorCustom {
            get {
                return ResourceManager.GetString("ActivityDisplayName_OpenConfiguratorCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запускает 1с предприятие.
        /// </summary>
        internal static string ActivityDisplayName_OpenEnterprise {
            get {
                return ResourceManager.GetString("ActivityDisplayName_OpenEnterprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск 1с предприятия(Своя строка подключения).
        /// </summary>
        internal static string ActivityDisplayName_OpenEnterpriseCustom {
            get {
                return ResourceManager.GetString("ActivityDisplayName_OpenEnterpriseCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чтение внешнего процесса.
        /// </summary>
        internal static string ActivityDisplayName_ReadExternalProcess {
            get {
                return ResourceManager.GetString("ActivityDisplayName_ReadExternalProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Записать информацию о пользователе.
        /// </summary>
        internal static string ActivityDisplayName_RecordActionUser {
            get {
                return ResourceManager.GetString("ActivityDisplayName_RecordActionUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заменить подстроку.
        /// </summary>
        internal static string ActivityDisplayName_ReplaceString {
            get {
                return ResourceManager.GetString("ActivityDisplayName_ReplaceString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поменять ссылку на внешний обработчик.
        /// </summary>
        internal static string ActivityDisplayName_ReplaseExternalProccesor {
            get {
                return ResourceManager.GetString("ActivityDisplayName_ReplaseExternalProccesor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выгрузка хранилища(по версиям).
        /// </summary>
        internal static string ActivityDisplayName_RepositoryDump {
            get {
                return ResourceManager.GetString("ActivityDisplayName_RepositoryDump", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить хранилище.
        /// </summary>
        internal static string ActivityDisplayName_RepositoryUpdate {
            get {
                return ResourceManager.GetString("ActivityDisplayName_RepositoryUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Восстановление базы данныз.
        /// </summary>
        internal static string ActivityDisplayName_RestoreDb {
            get {
                return ResourceManager.GetString("ActivityDisplayName_RestoreDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить настройки из конфигуратора.
        /// </summary>
        internal static string ActivityDisplayName_SaveDbConfig {
            get {
                return ResourceManager.GetString("ActivityDisplayName_SaveDbConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Потоковая замена на внешнем обработчике.
        /// </summary>
        internal static string ActivityDisplayName_TransActionToProcessor {
            get {
                return ResourceManager.GetString("ActivityDisplayName_TransActionToProcessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить конфигурацию.
        /// </summary>
        internal static string ActivityDisplayName_UpdateConfig {
            get {
                return ResourceManager.GetString("ActivityDisplayName_UpdateConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление конфигураций из информационной базе.
        /// </summary>
        internal static string ActivityDisplayName_UpdateDbConfig {
            get {
                return ResourceManager.GetString("ActivityDisplayName_UpdateDbConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешение работы пользователя.
        /// </summary>
        internal static string ActivityDisplayName_UsersAllowLogin {
            get {
                return ResourceManager.GetString("ActivityDisplayName_UsersAllowLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Завершение работы сеансов.
        /// </summary>
        internal static string ActivityDisplayName_UsersLogout {
            get {
                return ResourceManager.GetString("ActivityDisplayName_UsersLogout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись внешнего процесса.
        /// </summary>
        internal static string ActivityDisplayName_WriteExternalProcess {
            get {
                return ResourceManager.GetString("ActivityDisplayName_WriteExternalProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя базы.
        /// </summary>
        internal static string BaseName {
            get {
                return ResourceManager.GetString("BaseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя каталога.
        /// </summary>
        internal static string CatalogName {
            get {
                return ResourceManager.GetString("CatalogName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код внешнего процесса.
        /// </summary>
        internal static string CodeExternalProc {
            get {
                return ResourceManager.GetString("CodeExternalProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к конфигурации.
        /// </summary>
        internal static string ConfigPath {
            get {
                return ResourceManager.GetString("ConfigPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string ConnectionLine {
            get {
                return ResourceManager.GetString("ConnectionLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string ConnectionString {
            get {
                return ResourceManager.GetString("ConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файл БД.
        /// </summary>
        internal static string DbCatalog {
            get {
                return ResourceManager.GetString("DbCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расположение файловой базы.
        /// </summary>
        internal static string DbFileLocation {
            get {
                return ResourceManager.GetString("DbFileLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя базы данных.
        /// </summary>
        internal static string DbName {
            get {
                return ResourceManager.GetString("DbName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя базы.
        /// </summary>
        internal static string DbTemplate {
            get {
                return ResourceManager.GetString("DbTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя базы.
        /// </summary>
        internal static string Description_BaseName {
            get {
                return ResourceManager.GetString("Description_BaseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя справочника.
        /// </summary>
        internal static string Description_CatalogName {
            get {
                return ResourceManager.GetString("Description_CatalogName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код внешнего процесса.
        /// </summary>
        internal static string Description_CodeExternalProc {
            get {
                return ResourceManager.GetString("Description_CodeExternalProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к конфигурации.
        /// </summary>
        internal static string Description_ConfigPath {
            get {
                return ResourceManager.GetString("Description_ConfigPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string Description_ConnectionLine {
            get {
                return ResourceManager.GetString("Description_ConnectionLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string Description_ConnectionString {
            get {
                return ResourceManager.GetString("Description_ConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Локализованная строка Description_DbCatalog.
        /// </summary>
        internal static string Description_DbCatalog {
            get {
                return ResourceManager.GetString("Description_DbCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу файловой базы данных.
        /// </summary>
        internal static string Description_DbFileLocation {
            get {
                return ResourceManager.GetString("Description_DbFileLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя базы данных.
        /// </summary>
        internal static string Description_DbName {
            get {
                return ResourceManager.GetString("Description_DbName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя информационной базе.
        /// </summary>
        internal static string Description_DbTemplate {
            get {
                return ResourceManager.GetString("Description_DbTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя документа.
        /// </summary>
        internal static string Description_DocName {
            get {
                return ResourceManager.GetString("Description_DocName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Каталог с базой данных.
        /// </summary>
        internal static string Description_FolderName {
            get {
                return ResourceManager.GetString("Description_FolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к загружаемой конфигурации.
        /// </summary>
        internal static string Description_InputDbPath {
            get {
                return ResourceManager.GetString("Description_InputDbPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к базе внешних обработок.
        /// </summary>
        internal static string Description_InputPath {
            get {
                return ResourceManager.GetString("Description_InputPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Признак является ли сервер.
        /// </summary>
        internal static string Description_IsServer {
            get {
                return ResourceManager.GetString("Description_IsServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Json объект настроек для файл базы.
        /// </summary>
        internal static string Description_JsonDbFileSettings {
            get {
                return ResourceManager.GetString("Description_JsonDbFileSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Json объект настроек для серверной базы.
        /// </summary>
        internal static string Description_JsonDbServerSettings {
            get {
                return ResourceManager.GetString("Description_JsonDbServerSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Json объект стартовых настроек.
        /// </summary>
        internal static string Description_JsonStartupParameters {
            get {
                return ResourceManager.GetString("Description_JsonStartupParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расположение файла обработки.
        /// </summary>
        internal static string Description_LocationFileProc {
            get {
                return ResourceManager.GetString("Description_LocationFileProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расположение внешний обработки.
        /// </summary>
        internal static string Description_LocationProc {
            get {
                return ResourceManager.GetString("Description_LocationProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя.
        /// </summary>
        internal static string Description_Name {
            get {
                return ResourceManager.GetString("Description_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя внешнего процесса.
        /// </summary>
        internal static string Description_NameOfExProcess {
            get {
                return ResourceManager.GetString("Description_NameOfExProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая подстрока для замены текста.
        /// </summary>
        internal static string Description_NewSubString {
            get {
                return ResourceManager.GetString("Description_NewSubString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подстрока текста.
        /// </summary>
        internal static string Description_OldSubString {
            get {
                return ResourceManager.GetString("Description_OldSubString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу конфигурации.
        /// </summary>
        internal static string Description_OutputDbPath {
            get {
                return ResourceManager.GetString("Description_OutputDbPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к произведенной внешней обработке.
        /// </summary>
        internal static string Description_OutputPath {
            get {
                return ResourceManager.GetString("Description_OutputPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметры запуска.
        /// </summary>
        internal static string Description_Parameters {
            get {
                return ResourceManager.GetString("Description_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль от пользователя.
        /// </summary>
        internal static string Description_Password {
            get {
                return ResourceManager.GetString("Description_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь.
        /// </summary>
        internal static string Description_Path {
            get {
                return ResourceManager.GetString("Description_Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к 1с.
        /// </summary>
        internal static string Description_Path1c {
            get {
                return ResourceManager.GetString("Description_Path1c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к базе.
        /// </summary>
        internal static string Description_PathBase {
            get {
                return ResourceManager.GetString("Description_PathBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу.
        /// </summary>
        internal static string Description_PathFile {
            get {
                return ResourceManager.GetString("Description_PathFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу для обновления.
        /// </summary>
        internal static string Description_PathFileUpdate {
            get {
                return ResourceManager.GetString("Description_PathFileUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу.
        /// </summary>
        internal static string Description_PathOfFile {
            get {
                return ResourceManager.GetString("Description_PathOfFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу с обновлениями.
        /// </summary>
        internal static string Description_PathOfUpdateFile {
            get {
                return ResourceManager.GetString("Description_PathOfUpdateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь для обработчика.
        /// </summary>
        internal static string Description_PathProc {
            get {
                return ResourceManager.GetString("Description_PathProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к обработке.
        /// </summary>
        internal static string Description_PathToEpf {
            get {
                return ResourceManager.GetString("Description_PathToEpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к платформе 1с.
        /// </summary>
        internal static string Description_PathToPlatform {
            get {
                return ResourceManager.GetString("Description_PathToPlatform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код блокировки.
        /// </summary>
        internal static string Description_PermissionCode {
            get {
                return ResourceManager.GetString("Description_PermissionCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип платформы.
        /// </summary>
        internal static string Description_PlatformType {
            get {
                return ResourceManager.GetString("Description_PlatformType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя сервера.
        /// </summary>
        internal static string Description_ServerName {
            get {
                return ResourceManager.GetString("Description_ServerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Режим отладки.
        /// </summary>
        internal static string Description_TestManager {
            get {
                return ResourceManager.GetString("Description_TestManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текст тела внешнего процесса.
        /// </summary>
        internal static string Description_TextProc {
            get {
                return ResourceManager.GetString("Description_TextProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин от пользователя.
        /// </summary>
        internal static string Description_UserName {
            get {
                return ResourceManager.GetString("Description_UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя документа.
        /// </summary>
        internal static string DocName {
            get {
                return ResourceManager.GetString("DocName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя папки.
        /// </summary>
        internal static string FolderName {
            get {
                return ResourceManager.GetString("FolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к envs\*\*.dt.
        /// </summary>
        internal static string InputDbPath {
            get {
                return ResourceManager.GetString("InputDbPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к внешним обработкам.
        /// </summary>
        internal static string InputPath {
            get {
                return ResourceManager.GetString("InputPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Является сервер.
        /// </summary>
        internal static string IsServer {
            get {
                return ResourceManager.GetString("IsServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки файловой базы.
        /// </summary>
        internal static string JsonDbFileSettings {
            get {
                return ResourceManager.GetString("JsonDbFileSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки серверной базы.
        /// </summary>
        internal static string JsonDbServerSettings {
            get {
                return ResourceManager.GetString("JsonDbServerSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки запуска.
        /// </summary>
        internal static string JsonStartupParameters {
            get {
                return ResourceManager.GetString("JsonStartupParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расположение файла обработки.
        /// </summary>
        internal static string LocationFileProc {
            get {
                return ResourceManager.GetString("LocationFileProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расположение внешней обработки.
        /// </summary>
        internal static string LocationProc {
            get {
                return ResourceManager.GetString("LocationProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Main.
        /// </summary>
        internal static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя внешнего процесса.
        /// </summary>
        internal static string NameOfExProcess {
            get {
                return ResourceManager.GetString("NameOfExProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На что заменять подстроку.
        /// </summary>
        internal static string NewSubString {
            get {
                return ResourceManager.GetString("NewSubString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подстрока для замены.
        /// </summary>
        internal static string OldSubString {
            get {
                return ResourceManager.GetString("OldSubString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу конфигурации.
        /// </summary>
        internal static string OutputDbPath {
            get {
                return ResourceManager.GetString("OutputDbPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к произведенной обработке.
        /// </summary>
        internal static string OutputPath {
            get {
                return ResourceManager.GetString("OutputPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вход.
        /// </summary>
        internal static string ParamCategory_LogIn {
            get {
                return ResourceManager.GetString("ParamCategory_LogIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь.
        /// </summary>
        internal static string ParamCategory_Path {
            get {
                return ResourceManager.GetString("ParamCategory_Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к 1с.
        /// </summary>
        internal static string ParamCategory_Path1C {
            get {
                return ResourceManager.GetString("ParamCategory_Path1C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к базе.
        /// </summary>
        internal static string ParamCategory_PathBase {
            get {
                return ResourceManager.GetString("ParamCategory_PathBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к проекту.
        /// </summary>
        internal static string ParamDescription_RepPath {
            get {
                return ResourceManager.GetString("ParamDescription_RepPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к репозиторию.
        /// </summary>
        internal static string ParamDisplayName_RepPath {
            get {
                return ResourceManager.GetString("ParamDisplayName_RepPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметры запуска.
        /// </summary>
        internal static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль.
        /// </summary>
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь.
        /// </summary>
        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к 1с.
        /// </summary>
        internal static string Path1c {
            get {
                return ResourceManager.GetString("Path1c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к базе.
        /// </summary>
        internal static string PathBase {
            get {
                return ResourceManager.GetString("PathBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу.
        /// </summary>
        internal static string PathFile {
            get {
                return ResourceManager.GetString("PathFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл с обновлениями.
        /// </summary>
        internal static string PathFileUpdate {
            get {
                return ResourceManager.GetString("PathFileUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу.
        /// </summary>
        internal static string PathOfFile {
            get {
                return ResourceManager.GetString("PathOfFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к файлу обновлений.
        /// </summary>
        internal static string PathOfUpdateFile {
            get {
                return ResourceManager.GetString("PathOfUpdateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь для обработчика.
        /// </summary>
        internal static string PathProc {
            get {
                return ResourceManager.GetString("PathProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к внешней обработке.
        /// </summary>
        internal static string PathToEpf {
            get {
                return ResourceManager.GetString("PathToEpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к платформе.
        /// </summary>
        internal static string PathToPlatform {
            get {
                return ResourceManager.GetString("PathToPlatform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код блокировки.
        /// </summary>
        internal static string PermissionCode {
            get {
                return ResourceManager.GetString("PermissionCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия платформы.
        /// </summary>
        internal static string PlatformType {
            get {
                return ResourceManager.GetString("PlatformType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1С.
        /// </summary>
        internal static string plugin_category {
            get {
                return ResourceManager.GetString("plugin_category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Плагин для работы с возможностями 1С.
        /// </summary>
        internal static string plugin_description {
            get {
                return ResourceManager.GetString("plugin_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1С Объекты.
        /// </summary>
        internal static string plugin_display_name {
            get {
                return ResourceManager.GetString("plugin_display_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 09/15/2022.
        /// </summary>
        internal static string plugin_release_date {
            get {
                return ResourceManager.GetString("plugin_release_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Object.
        /// </summary>
        internal static string plugin_subcategory {
            get {
                return ResourceManager.GetString("plugin_subcategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1.0.0.
        /// </summary>
        internal static string plugin_version {
            get {
                return ResourceManager.GetString("plugin_version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Итоговая строка.
        /// </summary>
        internal static string ReturnDescription_CreateDb {
            get {
                return ResourceManager.GetString("ReturnDescription_CreateDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат выгрузки хранилища.
        /// </summary>
        internal static string ReturnDescription_DumpBase {
            get {
                return ResourceManager.GetString("ReturnDescription_DumpBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат.
        /// </summary>
        internal static string ReturnDescription_DumpConfig {
            get {
                return ResourceManager.GetString("ReturnDescription_DumpConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат выгрузки в новую информационную базу.
        /// </summary>
        internal static string ReturnDescription_DumpDb {
            get {
                return ResourceManager.GetString("ReturnDescription_DumpDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат создания файла.
        /// </summary>
        internal static string ReturnDescription_ExecuteCommandEpf {
            get {
                return ResourceManager.GetString("ReturnDescription_ExecuteCommandEpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация о справочнике.
        /// </summary>
        internal static string ReturnDescription_GetCatalogByName {
            get {
                return ResourceManager.GetString("ReturnDescription_GetCatalogByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Список справочников.
        /// </summary>
        internal static string ReturnDescription_GetCatalogsNames {
            get {
                return ResourceManager.GetString("ReturnDescription_GetCatalogsNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string ReturnDescription_GetDbFileConnection {
            get {
                return ResourceManager.GetString("ReturnDescription_GetDbFileConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string ReturnDescription_GetDbFileConnectionCustom {
            get {
                return ResourceManager.GetString("ReturnDescription_GetDbFileConnectionCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string ReturnDescription_GetDbServerConnection {
            get {
                return ResourceManager.GetString("ReturnDescription_GetDbServerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка подключения.
        /// </summary>
        internal static string ReturnDescription_GetDbServerConnectionCustom {
            get {
                return ResourceManager.GetString("ReturnDescription_GetDbServerConnectionCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация о документе.
        /// </summary>
        internal static string ReturnDescription_GetDocumentByName {
            get {
                return ResourceManager.GetString("ReturnDescription_GetDocumentByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Список имен документов.
        /// </summary>
        internal static string ReturnDescription_GetDocumentsNames {
            get {
                return ResourceManager.GetString("ReturnDescription_GetDocumentsNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат загрузки конфигурации.
        /// </summary>
        internal static string ReturnDescription_LoadConfig {
            get {
                return ResourceManager.GetString("ReturnDescription_LoadConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат запуска.
        /// </summary>
        internal static string ReturnDescription_OpenConfigurator {
            get {
                return ResourceManager.GetString("ReturnDescription_OpenConfigurator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат запуска конфигуратора.
        /// </summary>
        internal static string ReturnDescription_OpenConfiguratorCustom {
            get {
                return ResourceManager.GetString("ReturnDescription_OpenConfiguratorCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат запуска 1с предприятия.
        /// </summary>
        internal static string ReturnDescription_OpenEnterprise {
            get {
                return ResourceManager.GetString("ReturnDescription_OpenEnterprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат запуска 1с предприятия.
        /// </summary>
        internal static string ReturnDescription_OpenEnterpriseCustom {
            get {
                return ResourceManager.GetString("ReturnDescription_OpenEnterpriseCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат востановления БД.
        /// </summary>
        internal static string ReturnDescription_RestoreDb {
            get {
                return ResourceManager.GetString("ReturnDescription_RestoreDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат выгрузки.
        /// </summary>
        internal static string ReturnDescription_SaveDbConfig {
            get {
                return ResourceManager.GetString("ReturnDescription_SaveDbConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат загрузки конфигураций файл в платформе.
        /// </summary>
        internal static string ReturnDescription_UpdateConfig {
            get {
                return ResourceManager.GetString("ReturnDescription_UpdateConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат обновления конфигурации из информационной базы.
        /// </summary>
        internal static string ReturnDescription_UpdateDbConfig {
            get {
                return ResourceManager.GetString("ReturnDescription_UpdateDbConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа пользователей в информационной базе разрешена.
        /// </summary>
        internal static string ReturnDescription_UsersAllowLogin {
            get {
                return ResourceManager.GetString("ReturnDescription_UsersAllowLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат завершения сеансов.
        /// </summary>
        internal static string ReturnDescription_UsersLogout {
            get {
                return ResourceManager.GetString("ReturnDescription_UsersLogout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя сервера.
        /// </summary>
        internal static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отладка.
        /// </summary>
        internal static string TestManager {
            get {
                return ResourceManager.GetString("TestManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текст процесса.
        /// </summary>
        internal static string TextProc {
            get {
                return ResourceManager.GetString("TextProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин.
        /// </summary>
        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
    }
}
