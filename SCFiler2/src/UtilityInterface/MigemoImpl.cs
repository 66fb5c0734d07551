/*
 * Exposes the Migemo engine through IMigemo as a single shared instance. The engine is created
 * lazily from the dictionary path "./migemo-dict" and kept in a static field, so it is loaded at
 * most once. Enabled reports true once the engine exists and otherwise tries to load it. A missing
 * DLL produces a history message and false. GetRegex uses the engine directly, so callers check
 * Enabled first.
 */
using System;
using System.Text.RegularExpressions;
using KaoriYa.Migemo;

namespace SCFiler2.UtilityInterface
{
    public class MigemoImpl
        : UtilityInterface.IMigemo
    {
        #region メンバ
        static Migemo migemo = null;                // Migemo本体
        static MigemoImpl instance = new MigemoImpl();      // 唯一のインスタンス


        #endregion


        #region プロパティ
        public static MigemoImpl Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion


        #region パブリックメソッド

        public static bool DllLoad()
        {
            try
            {
                if (migemo == null)
                {
                    // The relative path is resolved against the process's current directory.
                    migemo = new Migemo("./migemo-dict");
                }
                return true;
            }
            catch (System.DllNotFoundException)
            {
                SCFiler2System.ShowHistoryMessage("error:migemo.dllを読み込めませんでした");
                return false;
            }
        }


        #endregion


        #region IMigemoの実装
        public bool Enabled
        {
            get
            {
                if (migemo != null)
                {
                    return true;
                }
                // While loading keeps failing, each Enabled query tries again and logs the error
                // again.
                return DllLoad();
            }
        }

        public Regex GetRegex(string searchString)
        {
            return migemo.GetRegex(searchString);
        }

        public Regex GetRegex(string searchString, RegexOptions option)
        {
            return migemo.GetRegex(searchString, option);
        }
        #endregion
    }
}
