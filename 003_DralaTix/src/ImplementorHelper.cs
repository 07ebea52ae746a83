/*
 * Maps interface types to the classes that implement them and hands out instances of those classes
 * on request. The scan walks each non-dynamic assembly in the current AppDomain that carries
 * ImplementationAssemblyAttribute and follows the assemblies it names through
 * ReferAssemblyNameAttribute. It registers types marked with ImplementationAttribute under the
 * interfaces they serve. The static constructor starts this scan on a background task. The public
 * getters reject non-interface types, wait for the scan, and then read the shared _Implementations
 * dictionary. Get and GetAsync can cache one instance per interface on its ImplementorData entry;
 * Create, CreateAsync and Get(true) build a new one on each call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace DralaTix
{
    /// <summary>
    /// 介面實作工具類別
    /// </summary>
    public static class ImplementorHelper
    {
        /// <summary>
        /// Runs once, before the first use of any member. The dictionary must exist before the scan
        /// starts, because the background task writes into it through Register. The returned task
        /// is not kept here: LoadImplementationTypesAsync stores it in
        /// _LoadImplementationTypesTask, where the check methods wait on it.
        /// </summary>
        static ImplementorHelper()
        {
            _Implementations = new Dictionary<Type, ImplementorData>();
            LoadImplementationTypesAsync();
        }

        /// <summary>
        /// Holds the result of reading one assembly's own attributes: whether the assembly is
        /// marked for scanning, and which further assemblies it names for the same treatment.
        /// </summary>
        private class CheckAssemblyInfo
        {
            public CheckAssemblyInfo()
            {
                ReferAssemblyNameAttributes = new List<ReferAssemblyNameAttribute>();
            }

            public bool IsImplementationAssembly { get; set; }
            public ImplementationAssemblyAttribute ImplementationAssemblyAttribute { get; set; }

            public List<ReferAssemblyNameAttribute> ReferAssemblyNameAttributes { get; set; }
        }

        /// <summary>
        /// 紀錄實作型別與繼承該型別之類別的字典物件
        /// </summary>
        private static Dictionary<Type, ImplementorData> _Implementations;

        /// <summary>
        /// 指出是否已經完成初始化的布林值
        /// </summary>
        private static bool _IsInitialized = false;

        /// <summary>
        /// 指出是否正處於初始化的過程之中的布林值
        /// </summary>
        private static bool _IsInitializing = false;

        /// <summary>
        /// 載入實作介面型別與相對實作類別的非同步工作
        /// </summary>
        private static Task _LoadImplementationTypesTask = null;

        /// <summary>
        /// 檢查是否已初始化
        /// </summary>
        private static void CheckInitialized()
        {
            // Blocks the calling thread until the background scan finishes, so the lookup that
            // follows sees the scan's registrations. It returns at once when the scan is done, and
            // also when neither flag is set.
            if (_IsInitialized)
            {
                return;
            }

            if (_IsInitializing)
            {
                // IsCompleted is tested first so that a finished task is not waited on again.
                if (!_LoadImplementationTypesTask.IsCompleted)
                {
                    _LoadImplementationTypesTask.Wait();
                }
            }
        }

        /// <summary>
        /// 檢查是否已初始化
        /// </summary>
        private static async Task CheckInitializedAsync()
        {
            // Same test as CheckInitialized, but it awaits the stored task instead of blocking, so
            // GetAsync and CreateAsync release the calling thread while the scan runs.
            if (_IsInitialized)
            {
                return;
            }

            if (_IsInitializing)
            {
                if (!_LoadImplementationTypesTask.IsCompleted)
                {
                    await _LoadImplementationTypesTask;
                }
            }
        }

        /// <summary>
        /// 以非同步的方式載入實作介面型別與相對實作類別
        /// </summary>
        private static Task LoadImplementationTypesAsync()
        {
            // Returns null when the scan has already finished, and returns the task already in
            // flight when one is running. Repeated calls therefore never start a second scan.
            if (_IsInitialized)
            {
                return null;
            }

            if (_IsInitializing)
            {
                return _LoadImplementationTypesTask;
            }

            // The in-progress flag is set before the task starts, so the check methods take their
            // waiting branch from this point on.
            _IsInitializing = true;
            // The stored task is the ContinueWith continuation, not the Task.Run task. The
            // continuation runs whether LoadImplementationTypesCore finished or threw. The flags
            // therefore move to initialized in both cases, and waiting on the stored task does not
            // surface an exception thrown by the scan.
            _LoadImplementationTypesTask = Task.Run(
                () =>
                {
                    LoadImplementationTypesCore();
                }
            ).ContinueWith(
                (SourceTask) =>
                {
                    // Clears the in-progress flag and then marks the scan done. After this, both
                    // check methods return at their first test.
                    _IsInitializing = false;
                    _IsInitialized = true;
                }
            );
            return _LoadImplementationTypesTask;
        }

        /// <summary>
        /// 載入實作介面型別與相對實作類別
        /// </summary>
        private static void LoadImplementationTypes()
        {
            // Runs the scan on the calling thread and sets only _IsInitialized. It leaves
            // _IsInitializing and the stored task untouched.
            if (_IsInitialized)
            {
                return;
            }

            LoadImplementationTypesCore();
            _IsInitialized = true;
        }

        /// <summary>
        /// 執行實作介面型別與相對實作類別的核心方法
        /// </summary>
        private static void LoadImplementationTypesCore()
        {
            //載入實作資訊::開始
            Dictionary<string, Assembly> AssemblyList = new Dictionary<string, Assembly>();

            // First phase: gathers the assemblies to scan into AssemblyList, keyed by full name,
            // so each assembly is scanned once even when it is both loaded and named by another
            // assembly. The scan sees only assemblies already loaded at that moment, plus those
            // reached through ReferAssemblyNameAttribute.
            var CurrentDomainAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var CurrentDomainAssembly in CurrentDomainAssemblies)
            {
                LookupImplementationTypesCore(AssemblyList, CurrentDomainAssembly);
            }
            //載入實作資訊::結束


            //配對實作資訊::開始
            foreach (var AssemblyInfo in AssemblyList)
            {
                IEnumerable<Type> Types = null;
                try
                {
                    // GetTypes can throw, for example ReflectionTypeLoadException when some types
                    // fail to load. The empty catch below then abandons the rest of that assembly
                    // and moves to the next one. Any exception raised in the inner loop ends that
                    // assembly the same way.
                    Types = AssemblyInfo.Value.GetTypes();
                    if (Types != null)
                    {
                        foreach (var ImplementorType in Types)
                        {
                            // Passing false means the attribute must sit on the class itself, so a
                            // class that only inherits from a marked base class is not registered.
                            // Only the first ImplementationAttribute found is read.
                            object[] ImplementationAttributes = ImplementorType.GetCustomAttributes(typeof(ImplementationAttribute), false);
                            ImplementationAttribute ImplementationAttribute = null;
                            if (ImplementationAttributes != null && ImplementationAttributes.Length != 0)
                            {
                                ImplementationAttribute = (ImplementationAttribute)(ImplementationAttributes[0]);
                                if (ImplementationAttribute.ImplementationTypes != null && ImplementationAttribute.ImplementationTypes.Length != 0)
                                {
                                    foreach (var ImplementationType in ImplementationAttribute.ImplementationTypes)
                                    {
                                        // A listed type is registered only when it is an interface
                                        // that this class actually implements. Listed base
                                        // classes, and interfaces the class lacks, are skipped
                                        // without error. Example: a class implementing only IA
                                        // whose attribute lists IA and IB is registered under IA
                                        // alone.
                                        if (ImplementationType.IsInterface)
                                        {
                                            if (ImplementationType.IsAssignableFrom(ImplementorType))
                                            {
                                                Register(ImplementationType, ImplementorType);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When the attribute lists no types, the class is registered
                                    // under every interface GetInterfaces reports. That includes
                                    // interfaces inherited from base classes and from other
                                    // interfaces.
                                    Type[] ImplementationTypes = ImplementorType.GetInterfaces();
                                    foreach (var ImplementationType in ImplementationTypes)
                                    {
                                        Register(ImplementationType, ImplementorType);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            //配對實作資訊::結束

        }

        /// <summary>
        /// Adds a marked assembly to ByAssemblyList and then recurses into each assembly it names.
        /// Example: if A names B and B names A, visiting A adds A, then loads and adds B. The
        /// second visit to A stops at the duplicate-key check, so cycles end.
        /// </summary>
        private static void LookupImplementationTypesCore(Dictionary<string, Assembly> ByAssemblyList, Assembly ByAssembly)
        {
            AssemblyName AssemblyName = ByAssembly.GetName();

            // Assemblies emitted at run time are skipped before their attributes are read.
            if (ByAssembly.IsDynamic)
            {
                return;
            }

            string FullAssemblyName = AssemblyName.FullName;
            var CheckResult = CheckImplementationAssembly(ByAssembly);
            // An unmarked assembly is dropped together with its ReferAssemblyNameAttribute list.
            // References are therefore followed only from marked assemblies, and a named assembly
            // is scanned only if it is marked itself.
            if (CheckResult.IsImplementationAssembly == false)
            {
                return;
            }

            if (ByAssemblyList.ContainsKey(FullAssemblyName))
            {
                return;
            }

            //加入實作組件
            ByAssemblyList.Add(FullAssemblyName, ByAssembly);
            foreach (var ReferAssemblyName in CheckResult.ReferAssemblyNameAttributes)
            {
                Assembly Assembly = null;
                try
                {
                    // A name that fails to load is skipped silently, and the remaining references
                    // are still tried.
                    Assembly = Assembly.Load(ReferAssemblyName.AssemblyName);
                }
                catch
                {
                }

                if (Assembly != null)
                {
                    LookupImplementationTypesCore(ByAssemblyList, Assembly);
                }
            }
        }

        [Obsolete]
        private static bool IsImplementationAssembly(Assembly ByAssembly)
        {
            // Reports whether the assembly itself carries at least one
            // ImplementationAssemblyAttribute; attributes are not looked up through inheritance.
            object[] ImplementationAssemblyAttributes = ByAssembly.GetCustomAttributes(typeof(ImplementationAssemblyAttribute), false);
            var CustomAttributes = ByAssembly.GetCustomAttributesData();
            if (ImplementationAssemblyAttributes != null && ImplementationAssemblyAttributes.Length != 0)
            {
                return true;
            }

            return false;
        }

        private static CheckAssemblyInfo CheckImplementationAssembly(Assembly ByAssembly)
        {
            CheckAssemblyInfo Result = new CheckAssemblyInfo();
            // A single pass over all of the assembly's attributes fills both parts of the result.
            // If several ImplementationAssemblyAttribute instances are present, the last one seen
            // is kept.
            object[] CustomAttributes = ByAssembly.GetCustomAttributes(false);

            foreach (var Attribute in CustomAttributes)
            {
                if (Attribute is ImplementationAssemblyAttribute)
                {
                    Result.IsImplementationAssembly = true;
                    Result.ImplementationAssemblyAttribute = (ImplementationAssemblyAttribute)Attribute;
                }
                else if (Attribute is ReferAssemblyNameAttribute)
                {
                    Result.ReferAssemblyNameAttributes.Add((ReferAssemblyNameAttribute)Attribute);
                }
            }

            return Result;
        }

        /// <summary>
        /// 註冊實作介面的類別
        /// </summary>
        /// <param name="ByImplementationType">表示實作介面的型別</param>
        /// <param name="ByImplementorType">表示實作該介面的類別</param> 
        private static void Register(Type ByImplementationType, Type ByImplementorType)
        {
            // The first class registered for an interface keeps the entry. A later class for the
            // same interface finds the key present, and the entry is left unchanged. Which class
            // wins therefore follows the order of assemblies in AssemblyList and the order of
            // types returned by GetTypes.
            ImplementorData RegData = null;

            //若字典物件中已有設定此實作介面型別的實作類別，則直接取出該實作型別的舊實作類別，繼續以舊資料進行下面的程序；若無則開新資料
            if (_Implementations.ContainsKey(ByImplementationType))
            {
                RegData = _Implementations[ByImplementationType];
            }
            else
            {
                RegData = new ImplementorData(ByImplementorType);
                _Implementations[ByImplementationType] = RegData;
            }
        }

        /// <summary>
        /// 取得實作類別的物件實體
        /// </summary>
        /// <typeparam name="TImplementation">指定介面的型別</typeparam>
        /// <param name="CreateNewInstance">一個值，指出是否重新建立一個新的物件實體</param>
        /// <returns>
        /// 實作類別的物件實體
        /// </returns>
        public static TImplementation Get<TImplementation>(bool CreateNewInstance = false)
        {
            // The interface check runs before the wait for the scan, so a class or struct type
            // argument fails with ArgumentException without blocking.
            Type ImplementationType = typeof(TImplementation);

            //檢查是否為介面型式
            CheckImplementationType(ImplementationType);

            //檢查是否已初始化
            CheckInitialized();

            ImplementorData ImplementorData;
            // An interface that no scanned class registered for raises InvalidOperationException
            // carrying the interface's full name.
            if (_Implementations.ContainsKey(ImplementationType))
            {
                ImplementorData = _Implementations[ImplementationType];
            }
            else
            {
                string ErrorMessage = "找不到 '" + ImplementationType.FullName + "' 的實作資料";
                throw new InvalidOperationException(ErrorMessage);
            }

            //檢查是否需要重新建立一個新的物件實體
            if (CreateNewInstance)
            {
                // The new instance is not cached and does not replace GlobalInstance.
                // Activator.CreateInstance needs a public parameterless constructor on the
                // implementing class.
                return (TImplementation)Activator.CreateInstance(ImplementorData.ImplementorType);
            }

            //判斷實體物件是否已存在，若否則進行一次性建立一個物件實體，並將之設定至實體參照物件
            if (ImplementorData.GlobalInstance == null)
            {
                // The first call without CreateNewInstance creates the shared instance and stores
                // it on the ImplementorData entry. Later calls from either Get or GetAsync return
                // that same object.
                ImplementorData.GlobalInstance = Activator.CreateInstance(ImplementorData.ImplementorType);
            }

            //傳送給呼叫者
            return (TImplementation)ImplementorData.GlobalInstance;
        }

        /// <summary>
        /// 取得實作類別的物件實體
        /// </summary>
        /// <typeparam name="TImplementation">指定介面的型別</typeparam>
        /// <param name="CreateNewInstance">一個值，指出是否重新建立一個新的物件實體</param>
        /// <returns>
        /// 實作類別的物件實體
        /// </returns>
        public static async Task<TImplementation> GetAsync<TImplementation>(bool CreateNewInstance = false)
        {
            // Same lookup and caching as Get, reached by awaiting the scan. An exception from the
            // interface check or the lookup surfaces through the returned task.
            Type ImplementationType = typeof(TImplementation);

            //檢查是否為介面型式
            CheckImplementationType(ImplementationType);

            //檢查是否已初始化
            await CheckInitializedAsync();

            ImplementorData ImplementorData;
            if (_Implementations.ContainsKey(ImplementationType))
            {
                ImplementorData = _Implementations[ImplementationType];
            }
            else
            {
                string ErrorMessage = "找不到 '" + ImplementationType.FullName + "' 的實作資料";
                throw new InvalidOperationException(ErrorMessage);
            }

            //檢查是否需要重新建立一個新的物件實體
            if (CreateNewInstance)
            {
                return (TImplementation)Activator.CreateInstance(ImplementorData.ImplementorType);
            }

            //判斷實體物件是否已存在，若否則進行一次性建立一個物件實體，並將之設定至實體參照物件
            if (ImplementorData.GlobalInstance == null)
            {
                // Shares GlobalInstance with Get, so mixing the two methods still yields one
                // cached object per interface.
                ImplementorData.GlobalInstance = Activator.CreateInstance(ImplementorData.ImplementorType);
            }

            //傳送給呼叫者
            return (TImplementation)ImplementorData.GlobalInstance;
        }

        /// <summary>
        /// 建立一個實作物件的實體
        /// </summary>
        /// <typeparam name="TImplementation">指定介面的型別</typeparam>
        /// <returns>
        /// 實作類別的物件實體
        /// </returns>
        public static TImplementation Create<TImplementation>()
        {
            // Behaves like Get with CreateNewInstance set to true: every call builds a fresh
            // instance and never reads or sets GlobalInstance.
            Type ImplementationType = typeof(TImplementation);

            //檢查是否為介面型式
            CheckImplementationType(ImplementationType);

            //檢查是否已初始化
            CheckInitialized();

            ImplementorData ImplementorData;
            if (_Implementations.ContainsKey(ImplementationType))
            {
                ImplementorData = _Implementations[ImplementationType];
            }
            else
            {
                string ErrorMessage = "找不到 '" + ImplementationType.FullName + "' 的實作資料";
                throw new InvalidOperationException(ErrorMessage);
            }

            TImplementation Instance = (TImplementation)Activator.CreateInstance(ImplementorData.ImplementorType);

            return Instance;
        }

        /// <summary>
        /// 建立一個實作物件的實體
        /// </summary>
        /// <typeparam name="TImplementation">指定介面的型別</typeparam>
        /// <returns>
        /// 實作類別的物件實體
        /// </returns>
        public static async Task<TImplementation> CreateAsync<TImplementation>()
        {
            // Awaits the scan instead of blocking, then builds a fresh uncached instance just as
            // Create does.
            Type ImplementationType = typeof(TImplementation);

            //檢查是否為介面型式
            CheckImplementationType(ImplementationType);

            //檢查是否已初始化
            await CheckInitializedAsync();

            ImplementorData ImplementorData;
            if (_Implementations.ContainsKey(ImplementationType))
            {
                ImplementorData = _Implementations[ImplementationType];
            }
            else
            {
                string ErrorMessage = "找不到 '" + ImplementationType.FullName + "' 的實作資料";
                throw new InvalidOperationException(ErrorMessage);
            }

            TImplementation Instance = (TImplementation)Activator.CreateInstance(ImplementorData.ImplementorType);

            return Instance;
        }

        /// <summary>
        /// 檢查是否為介面型式
        /// </summary>
        /// <param name="ByImplementationType">表示要檢查的實作型別</param> 
        /// <exception cref="System.ArgumentException">實作型別不是一個介面</exception>
        private static void CheckImplementationType(Type ByImplementationType)
        {
            // Runs first in every public getter. Any type argument that is not an interface is
            // rejected here.
            if (ByImplementationType.IsInterface == false)
            {
                throw new ArgumentException("型別 '" + ByImplementationType.FullName + "' 不是一個介面");
            }
        }
    }
}
