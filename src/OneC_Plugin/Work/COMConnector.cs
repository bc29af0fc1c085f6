/*
 * Creates an instance of the 1C COM connector, registering the platform's comcntr.dll first when
 * the registry does not already point at it. NeedToRegisterComObject resolves the connector's
 * ProgID, which is V83 or V82 depending on the platform type. It then compares the InprocServer32
 * default value under the class's CLSID with the expected library path. When registration is
 * needed, the steps run in a fixed order: silent unregister through regsvr32, stop dllhost
 * processes holding the library, silent register, then write AppID and DllSurrogate entries for
 * the CLSID. Any failure during creation is logged, the library is unregistered, and the exception
 * is rethrown to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using OneC_Plugin.Models;
using XHE.Plugin;
using XHEPluginsCommon.Tools;

namespace OneC_Plugin.Work
{
    /// <summary>
    /// Класс работы с COM коннектором.
    /// </summary>
    public class COMConnector
    {
        /// <summary>
        /// Название библиотеки COM коннектора.
        /// </summary>
        private readonly string _1CComLibraryName = "comcntr.dll";

        /// <summary>
        /// Название системного процесса передачи управления библиотекам.
        /// </summary>
        private readonly string _regSvrProcessName = "regsvr32.exe";

        /// <summary>
        /// Значение для получения экземпляра COM объекта 1С v.8.3.
        /// </summary>
        private readonly string _defaultProgramIdForV83ComConnector = "V83.COMConnector";

        /// <summary>
        /// Значение для получения экземпляра COM объекта 1С v.8.2.
        /// </summary>
        private readonly string _defaultProgramIdForV82ComConnector = "V82.COMConnector";

        /// <summary>
        /// Раздел реестра для 32разрядных приложений.
        /// </summary>
        private readonly string _registryWow6432NodeName = "WOW6432Node";

        /// <summary>
        /// Раздел реестра для прав запуска COM объекта.
        /// </summary>
        private readonly string _registryAppIdNodeName = "AppID";

        /// <summary>
        /// Ключ, использующийся для запуска COM объекта без COM+.
        /// </summary>
        private readonly string _registryDllSurrogateKeyName = "DllSurrogate";

        /// <summary>
        /// Раздел реестра для взаимодействия с COM объектами.
        /// </summary>
        private readonly string _registryClsIdNodeName = "CLSID";

        /// <summary>
        /// Раздел реестра предназначенный для хранения приложений, разработанных разработчиком.
        /// </summary>
        private readonly string _registrySoftwareNodeName = "Software";

        /// <summary>
        /// Раздел реестра для зарегистрированных классов.
        /// </summary>
        private readonly string _registryClassesNodeName = "Classes";

        /// <summary>
        /// Название процесса по запуску COM объектов от приложений напрямую.
        /// </summary>
        private readonly string _dllHostProcessName = "dllhost";

        /// <summary>
        /// Получить экземпляр класса-коннектора к 1С.
        /// </summary>
        public object GetComConnectorInstance(OneCStartupParameters parameters)
        {
            // Exceptions from the registry check, from registration and from object creation all
            // reach the single catch below.
            try
            {
                // This returns true when the ProgID is unknown, when no InprocServer32 key is
                // found, when the registered path differs from the configured one, or when the
                // check itself throws.
                if (NeedToRegisterComObject(parameters))
                {
                    // This runs on every call whose check reports a mismatch, so a platform path
                    // change in the parameters causes re-registration on the next call.
                    RegisterNewComConnector(parameters);
                }

                // The type is resolved from the ProgID again because registration may have just
                // changed it. CreateInstance on a COM type activates the object through its
                // registered CLSID.
                return Activator.CreateInstance(GetComConnectorType(parameters));
            }
            catch (Exception exc)
            {
                // The message and stack trace are concatenated without a separator and logged
                // against the current plugin instance.
                LoggerHelper.LogError("При создании экземпляра COM коннектора произошла ошибка. Причина: " + exc.Message + exc.StackTrace, Plgn1СPlugin.Current);
                // On failure the library registration is removed with regsvr32 /u before the
                // exception continues upward.
                DeleteComConnectorRegistration(parameters);
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Зарегистрировать новый COM коннектор.
        /// </summary>
        private void RegisterNewComConnector(OneCStartupParameters parameters)
        {
            // Unregistering first removes the entries written by any earlier registration before
            // the new one is made. Stopping surrogates that have the library loaded follows,
            // before regsvr32 registers it again.
            DeleteComConnectorRegistration(parameters);
            KillComSurrogateProcess();
            RegisterComConnector(parameters);
            // The AppID keys come last because they need the connector's CLSID, which is read from
            // the ProgID and so must already be registered.
            CreateRegistryKeysForComConnector(parameters);
        }

        /// <summary>
        /// Отменить регистрация COM коннектора.
        /// </summary>
        public void DeleteComConnectorRegistration(OneCStartupParameters parameters)
        {
            // For PathToPlatform "C:\Platform\bin" the arguments are /s /u
            // "C:\Platform\bin\comcntr.dll". Here /s suppresses regsvr32 message boxes, /u
            // unregisters, and the quotes keep paths with spaces intact.
            var commandStringParam = $"/s /u \"{GetComDllPath(parameters)}\"";
            RunRegSvrProcess(commandStringParam);
        }

        /// <summary>
        /// Зарегистрировать COM коннектор.
        /// </summary>
        private void RegisterComConnector(OneCStartupParameters parameters)
        {
            // These are the same arguments without /u, so regsvr32 registers the library silently
            // from the configured platform folder.
            var commandStringParam = $"/s \"{GetComDllPath(parameters)}\"";
            RunRegSvrProcess(commandStringParam);
        }

        /// <summary>
        /// Получить полный путь к COM библиотеке.
        /// </summary>
        private string GetComDllPath(OneCStartupParameters parameters)
        {
            // A null or empty platform path stops every registration step with an
            // InvalidOperationException before regsvr32 is started.
            if (string.IsNullOrEmpty(parameters.PathToPlatform))
            {
                throw new InvalidOperationException("В модели параметров не указан путь к платформе");
            }

            // The library file name is appended to the platform folder, so PathToPlatform must be
            // the directory that directly contains comcntr.dll.
            return Path.Combine(parameters.PathToPlatform, _1CComLibraryName);
        }

        /// <summary>
        /// Запустить процесс регистрации библиотеки.
        /// </summary>
        private void RunRegSvrProcess(string parameters)
        {
            // The process is started directly rather than through the shell, with redirected
            // streams, no window and no error dialog. This keeps regsvr32 from showing any UI.
            var process = new Process
            {
                StartInfo =
                {
                    FileName = _regSvrProcessName,
                    Arguments = parameters,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                    ErrorDialog = false
                }
            };

            // The file name has no directory, so regsvr32.exe is located through the normal
            // process search path.
            process.Start();

            // 180000 ms is a three-minute limit. WaitForExit returns false if regsvr32 is still
            // running when it expires.
            var isFinished = process.WaitForExit(180000);

            if (isFinished == false)
            {
                var reason = "Принудительное завершения процесса regsvr32.";
                // A timed-out regsvr32 is killed and its handle released before the exception is
                // thrown. A timeout therefore aborts the registration sequence that called this
                // method.
                process.Kill();
                process.Dispose();
                throw new InvalidOperationException(reason);
            }

            // After a normal exit only the process handle is released; the exit code is not read
            // here.
            process.Dispose();
        }

        /// <summary>
        /// Получить ветку реестра основного COM коннектора.
        /// </summary>
        private RegistryKey GetCOMConnectorRegistryKey(Type comConnectorType)
        {
            // Наиболее часто COM объекты регистрирует по пути HKEY_LOCAL_MACHINE\\Software\\Classes\\Wow6432Node\\CLSID
            var comId = comConnectorType.GUID;
            // Each ?. step yields null as soon as one level is missing, so the chain ends with
            // either the InprocServer32 key or null. The "B" format writes the GUID in braces, as
            // CLSID subkey names are stored. Requesting FullControl means a caller without those
            // rights gets an exception here rather than null.
            var registryKey = Registry.LocalMachine
                                      .OpenSubKey(_registrySoftwareNodeName,
                                                  RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                  System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(_registryClassesNodeName,
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(_registryWow6432NodeName,
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(_registryClsIdNodeName,
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(comId.ToString("B"),
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey("InprocServer32",
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl);
            // The resolved key name, or the text NULL, is written to standard output as a trace of
            // which lookup succeeded.
            Console.WriteLine("1Registry Key {0}", registryKey?.Name ?? "NULL");
            /*
             * Но существует ситуации, когда библиотека ранее регистрировалась
             * по пути HKEY_LOCAL_MACHINE\\Software\\Microsoft\\COM3\\SelfReg
             */
            if (registryKey == null)
            {
                // This is the fallback lookup, tried only when the first path gave null. It walks
                // the same CLSID\{guid}\InprocServer32 tail under a different parent.
                registryKey = Registry.LocalMachine
                                      .OpenSubKey(_registrySoftwareNodeName,
                                                  RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                  System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey("Microsoft",
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey("COM3",
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey("SelfReg",
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(_registryClsIdNodeName,
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(comId.ToString("B"),
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey("InprocServer32",
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl);
            }

            // The result may still be null, which NeedToRegisterComObject treats as needing
            // registration. The returned key is left open.
            return registryKey;
        }

        /// <summary>
        /// Есть необходимость регистрации нового COM объекта.
        /// </summary>
        private bool NeedToRegisterComObject(OneCStartupParameters parameters)
        {
            try
            {
                // GetTypeFromProgID returns null when the ProgID is not registered on the machine.
                var comConnectorType = GetComConnectorType(parameters);

                if (comConnectorType == null)
                {
                    return true;
                }

                // The type's GUID is the CLSID used to locate the InprocServer32 key.
                var registryKey = GetCOMConnectorRegistryKey(comConnectorType);

                if (registryKey == null)
                {
                    return true;
                }

                var comDllPath = GetComDllPath(parameters);

                // The key's default value holds the registered library path and is compared
                // ignoring case. Registered "c:\platform\bin\comcntr.dll" against expected
                // "C:\Platform\bin\comcntr.dll" counts as equal, so the method returns false and
                // no registration happens. A missing default value makes ToString throw, which the
                // catch turns into true.
                return registryKey.GetValue("").ToString().Equals(comDllPath, StringComparison.InvariantCultureIgnoreCase) == false;
            }
            catch (Exception exc)
            {
                // Any failure during the check, including access errors on the registry, is logged
                // and answered with true, so doubt always leads to re-registration.
                LoggerHelper.LogError("При попытке получить текущий зарегистрированный COM объект возникла ошибка. Причина: " + exc.Message + exc.StackTrace, Plgn1СPlugin.Current);
                return true;
            }
        }

        /// <summary>
        /// Получить полное имя класса COM коннектор к 1С в зависимости от версии платформы.
        /// </summary>
        private Type GetComConnectorType(OneCStartupParameters parameters)
        {
            // Only PlatformType.V83 selects the 8.3 ProgID; every other value falls back to the
            // 8.2 ProgID.
            var progId = parameters.PlatformType == PlatformType.V83 ? _defaultProgramIdForV83ComConnector : _defaultProgramIdForV82ComConnector;
            return Type.GetTypeFromProgID(progId);
        }

        /// <summary>
        /// Создать ключи в реестре для запуска COM объекта.
        /// </summary>
        private void CreateRegistryKeysForComConnector(OneCStartupParameters parameters)
        {
            var progId = parameters.PlatformType == PlatformType.V83 ? _defaultProgramIdForV83ComConnector : _defaultProgramIdForV82ComConnector;
            // This runs after regsvr32 has registered the library, so the ProgID is expected to
            // resolve to a type whose GUID is the connector's CLSID.
            var comConnectorId = Type.GetTypeFromProgID(progId).GUID;

            // The CLSID key gets an AppID value pointing at an AppID key with the same GUID, which
            // the next two calls create.
            CreateClassesRootComConnectorAppIdValue(comConnectorId);
            CreateClassesRootAppIdSubKey(comConnectorId);
            // The same AppID entry is written under both HKEY_CLASSES_ROOT\Wow6432Node and
            // HKEY_LOCAL_MACHINE\Software\Classes.
            CreateLocalMachineAppIdSubKey(comConnectorId);
        }

        /// <summary>
        /// Создать параметр реестра HKEY_CLASSES_ROOT\Wow6432Node\CLSID\{COM_ID}.
        /// </summary>
        private void CreateClassesRootComConnectorAppIdValue(Guid comConnectorId)
        {
            var registryKey = GetClassesRootComConnectorTree(comConnectorId);

            // Если параметр существует, то удаляем его
            if (registryKey.GetValue(_registryAppIdNodeName) != null)
            {
                registryKey.DeleteValue(_registryAppIdNodeName);
            }

            // The AppID value is the CLSID itself in brace format, so the class and its AppID key
            // share one GUID. The key is closed once the value is written.
            registryKey.SetValue(_registryAppIdNodeName, comConnectorId.ToString("B"), RegistryValueKind.String);
            registryKey.Close();
        }

        /// <summary>
        /// Создать раздел реестра HKEY_CLASSES_ROOT\Wow6432Node\AppID\{COM_ID}.
        /// </summary>
        private void CreateClassesRootAppIdSubKey(Guid comConnectorId)
        {
            var registryKey = GetClassesRootAppIdTree();

            // Если раздел существует, то удаляем его
            if (registryKey.OpenSubKey(comConnectorId.ToString("B")) != null)
            {
                // DeleteSubKey fails if the existing AppID key has child subkeys. In that case the
                // exception ends the registration sequence.
                registryKey.DeleteSubKey(comConnectorId.ToString("B"));
            }

            // CreateSubKey returns the new key opened for writing, so values can be set on it
            // directly.
            var newRegistryKey = registryKey.CreateSubKey(comConnectorId.ToString("B"));

            if (newRegistryKey == null)
            {
                throw new InvalidOperationException($@"Ошибка при создании значения рееста по пути HKEY_CLASSES_ROOT\Wow6432Node\AppID\{comConnectorId:B}");
            }

            // An empty DllSurrogate value tells COM to host the in-process library in the
            // system-supplied surrogate, dllhost.exe. This allows the connector to run out of the
            // calling process.
            newRegistryKey.SetValue(_registryDllSurrogateKeyName, "", RegistryValueKind.String);
            newRegistryKey.Close();
        }

        /// <summary>
        /// Создать раздел реестра HKEY_LOCAL_MACHINE\Software\Classes\AppID\{COM_ID}.
        /// </summary>
        private void CreateLocalMachineAppIdSubKey(Guid comConnectorId)
        {
            var registryKey = GetLocalMachineAppIdTree();

            // Если раздел существует, то удаляем его
            if (registryKey.OpenSubKey(comConnectorId.ToString("B")) != null)
            {
                registryKey.DeleteSubKey(comConnectorId.ToString("B"));
            }

            // This is the same recreate step as for HKEY_CLASSES_ROOT, applied to the
            // HKEY_LOCAL_MACHINE AppID branch.
            var newRegistryKey = registryKey.CreateSubKey(comConnectorId.ToString("B"));

            if (newRegistryKey == null)
            {
                throw new InvalidOperationException($@"Ошибка при создании значения рееста по пути HKEY_LOCAL_MACHINE\Software\Classes\AppID\{comConnectorId:B}");
            }

            // The same empty DllSurrogate value is written here, so both AppID locations carry an
            // identical surrogate setting.
            newRegistryKey.SetValue(_registryDllSurrogateKeyName, "", RegistryValueKind.String);
            newRegistryKey.Close();
        }

        /// <summary>
        /// Получить корневую ветку реестра.
        /// </summary>
        private RegistryKey GetClassesRootTree()
        {
            // The Wow6432Node branch of HKEY_CLASSES_ROOT is opened with full control, because
            // callers create and delete keys beneath it.
            var registryTree = Registry.ClassesRoot.OpenSubKey(_registryWow6432NodeName,
                                                               RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                               System.Security.AccessControl.RegistryRights.FullControl);

            if (registryTree == null)
            {
                // A missing Wow6432Node branch stops registration with an explicit message instead
                // of a null reference further on.
                throw new InvalidOperationException(@"Не найден раздел реестра HKEY_CLASSES_ROOT\Wow6432Node");
            }

            return registryTree;
        }

        /// <summary>
        /// Opens the connector's CLSID key under HKEY_CLASSES_ROOT\Wow6432Node\CLSID for writing,
        /// creating it when it is absent. The method never returns null; it throws when neither
        /// opening nor creating succeeds.
        /// </summary>
        private RegistryKey GetClassesRootComConnectorTree(Guid comConnectorId)
        {
            var registryKey = GetClassesRootTree().OpenSubKey(_registryClsIdNodeName,
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                    ?.OpenSubKey(comConnectorId.ToString("B"),
                                 RegistryKeyPermissionCheck.ReadWriteSubTree,
                                 System.Security.AccessControl.RegistryRights.FullControl);

            // Если регистратор COM объекта запущен в x86 среде, а ОС x64.
            if (registryKey == null)
            {
                // CreateSubKey creates every missing level of the relative path and returns the
                // key opened for writing. When the key already exists, it simply opens it.
                registryKey = Registry.ClassesRoot.CreateSubKey($@"WOW6432Node\CLSID\{comConnectorId:B}");
            }

            if (registryKey == null)
            {
                throw new InvalidOperationException($@"Не создан раздел реестра для COM коннектора {comConnectorId}");
            }

            return registryKey;
        }

        /// <summary>
        /// Получить ветку реестра для разрешений.
        /// </summary>
        private RegistryKey GetClassesRootAppIdTree()
        {
            // The boolean overload opens AppID writable, which the delete and create calls on it
            // require.
            var registryKey = GetClassesRootTree().OpenSubKey(_registryAppIdNodeName, true);

            if (registryKey == null)
            {
                throw new InvalidOperationException(@"Не найден раздел реестра HKEY_CLASSES_ROOT\Wow6432Node\AppID");
            }

            return registryKey;
        }

        /// <summary>
        /// Получить ветку реестра для разрешений.
        /// </summary>
        private RegistryKey GetLocalMachineAppIdTree()
        {
            // The key is opened level by level, and null propagates through ?. if Software,
            // Classes or AppID is missing.
            var registryKey = Registry.LocalMachine
                                      .OpenSubKey(_registrySoftwareNodeName,
                                                  RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                  System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(_registryClassesNodeName,
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl)
                                      ?.OpenSubKey(_registryAppIdNodeName,
                                                   RegistryKeyPermissionCheck.ReadWriteSubTree,
                                                   System.Security.AccessControl.RegistryRights.FullControl);

            if (registryKey == null)
            {
                throw new InvalidOperationException(@"Не найден раздел реестра HKEY_LOCAL_MACHINE\Software\Classes\AppID");
            }

            return registryKey;
        }

        /// <summary>
        /// Убить процесс ComSurrogate.
        /// </summary>
        private void KillComSurrogateProcess()
        {
            // Of the processes named dllhost, only those that have the connector library loaded are
            // stopped; surrogates of other applications are left running.
            var comProcesses = Process.GetProcesses().Where(pr => pr.ProcessName.Equals(_dllHostProcessName, StringComparison.InvariantCultureIgnoreCase));

            // The filter is lazy, so the process list is filtered as this loop enumerates it.
            foreach (var comProcess in comProcesses)
            {
                try
                {
                    // A process that cannot be inspected or stopped is logged and skipped, so the
                    // loop still reaches the remaining processes.
                    if (comProcess.Modules.Cast<ProcessModule>().Any(module => module.ModuleName.Equals(_1CComLibraryName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // Kill only requests termination and does not wait for the process to end.
                        // The next registration step may start while it is still shutting down.
                        comProcess.Kill();
                    }
                }
                catch (Exception e)
                {
                    // The error is logged and the loop continues, so one failing process does not
                    // stop the registration sequence.
                    LoggerHelper.LogError("Ошибка завершения процесса ComSurrogate. Причина: " + e.Message + e.StackTrace, Plgn1СPlugin.Current);
                }
            }
        }
    }
}
