/*
 * Loads plugin DLLs from the Plugins folder next to the executable. It creates one instance of
 * every public, non-abstract subclass of Client and notifies each plugin at startup and at close.
 * One shared instance is created when the class initialises. Every call to LoadAllPlugins scans
 * the folder again and appends whatever it finds. An error in one DLL is logged to the history,
 * and loading moves on to the next DLL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using SCFiler2.PluginInterface;

namespace SCFiler2.Plugin
{
    using LoadPlugins = List<Client>;

   /// <summary>
   /// プラグインを管理するマネージャクラス
   /// </summary>
    public class PluginManager
    {
        /// <summary>
        /// PluginManagerクラスのインスタンスを返す
        /// </summary>
        public static PluginManager Instance = new PluginManager();

        #region プライベートメソッド

        /// <summary>
        /// LoadPlugins is an alias for List&lt;Client&gt;.
        /// </summary>
        private LoadPlugins plugins = new LoadPlugins();
        private string pluginFolder = Application.StartupPath + "\\Plugins"; // プラグインは実行ファイルがあるディレクトリにあるとする
        private string pluginInterfaceName = typeof(Client).FullName; 

        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private PluginManager()
        {
        }
        #endregion

        #region パブリックメソッド

         /// <summary>
         /// 読み込まれているプラグインの一覧を取得する
         /// </summary>
        public LoadPlugins Plugins
        {
            get
            {
                return plugins;
            }
        }

        /// <summary>
        /// pluginFolderにあるすべてのdllを読み込む
        /// </summary>
        public void LoadAllPlugins()
        {
            if (!Directory.Exists(pluginFolder))
            {
                // With no Plugins folder, nothing is loaded and no error is shown.
                return;
            }

            string[] dllNames = Directory.GetFiles(pluginFolder, "*.dll");
            foreach (string dllName in dllNames)
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(dllName);


                    // GetTypes throws if some types cannot be loaded; the catch below then skips
                    // the rest of that DLL.
                    foreach (Type type in assembly.GetTypes())
                    {
                        // クラス? 公開 抽象でない かつ インターフェイスクラスのサブクラス?
                        if (type.IsClass && type.IsPublic && !type.IsAbstract
                         && type.IsSubclassOf(typeof(Client)))
                        {
                            // CreateInstance needs a public parameterless constructor. Plugins
                            // already added from this DLL stay in the list if a later type fails.
                            Client plugin = (Client)assembly.CreateInstance(type.FullName);

                            // The plugin is added before its load notice, so a plugin whose
                            // ActionOnApplicationLoad throws stays listed and still receives the
                            // close notice.
                            this.plugins.Add(plugin);
                            plugin.ActionOnApplicationLoad();
                        }
                    }
                }
                catch (Exception e)
                {
                    SCFiler2System.ShowHistoryMessage("[error]" + e.Message);
                }
            }
        }


        /// <summary>
        /// 終了を全プラグインに通知する
        /// </summary>
        public void NoticeAppClosingToAllPlugin()
        {
            foreach (Client plugin in plugins)
            {
                // Notified in load order. An exception from one plugin stops the notices to the
                // rest.
                plugin.ActionOnApplicationClose();
            }
        }

        #endregion
    }
}
