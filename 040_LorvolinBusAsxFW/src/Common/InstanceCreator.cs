using System;
using System.IO;
using System.Reflection;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// アセンブリファイルとクラス名からインスタンスを生成する
    /// </summary>
    public static class InstanceCreator
    {
        /// <summary>
        /// アセンブリを読み込む (読み込み済みならそれを返す)
        /// </summary>
        public static Assembly LoadAssembly(string assemblyFile)
        {
            // Callers join folders with '\'; on Linux that is turned into the path separator.
            string fullPath = Path.GetFullPath(assemblyFile.Replace('\\', Path.DirectorySeparatorChar));
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                // An assembly already in the process (e.g. the running exe) is used as is, so its
                // statics are shared rather than duplicated by a second load.
                if (!loaded.IsDynamic && string.Equals(Path.GetFullPath(loaded.Location), fullPath, StringComparison.OrdinalIgnoreCase))
                {
                    return loaded;
                }
            }
            return Assembly.LoadFrom(fullPath);
        }

        /// <summary>
        /// 指定されたコンストラクタでインスタンスを生成する
        /// </summary>
        /// <param name="assemblyFile">アセンブリファイルのパス</param>
        /// <param name="className">クラス名 (名前空間付き)</param>
        /// <param name="types">コンストラクタの引数の型</param>
        /// <param name="args">コンストラクタの引数</param>
        public static object FromName(string assemblyFile, string className, Type[] types, object[] args)
        {
            Type type = LoadAssembly(assemblyFile).GetType(className, true);
            ConstructorInfo constructor = type.GetConstructor(types);
            if (constructor == null)
            {
                throw new MissingMethodException(className, ".ctor");
            }
            return constructor.Invoke(args);
        }
    }
}
