namespace SCFiler2.Operation
{
    /// <summary>
    /// どんな種類の動作か
    /// </summary>
    public abstract class Action
    {
        /// <summary>
        /// 動作の種類
        /// </summary>
        public enum ActionType
        {
            /// <summary>
            /// ファイル操作
            /// </summary>
            FileOperation,
            /// <summary>
            /// 表示
            /// </summary>
            View,
            /// <summary>
            /// アプリケーション
            /// </summary>
            Application,
            /// <summary>
            /// 移動
            /// </summary>
            Move,
            /// <summary>
            /// ツール
            /// </summary>
            Tool
        }

        /// <summary>
        /// 動作の可変情報を表わす文字列を取得する
        /// </summary>
        public abstract string DisplayString { get; }

        /// <summary>
        /// 動作の種類を取得する
        /// </summary>
        public abstract ActionType Type { get; }

        /// <summary>
        /// 動作の種類を表わす文字列を取得する
        /// </summary>
        public string TypeString
        {
            get
            {
                // Subclasses only override Type; the label here is derived from it, so the two
                // cannot disagree.
                return GetTypeString( Type );
            }
        }

        /// <summary>
        /// アクションの種類を表わす文字列を取得する
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetTypeString( ActionType type )
        {
            switch ( type )
            {
                case Action.ActionType.Application:
                    return "アプリケーション";
                case Action.ActionType.FileOperation:
                    return "ファイル操作";
                case Action.ActionType.Move:
                    return "移動";
                case Action.ActionType.View:
                    return "表示";
                case Action.ActionType.Tool:
                    return "ツール";
                // Any ActionType without a case here yields an empty label, so a new enum member
                // needs its own case.
                default:
                    return "";
            }
        }

        /// <summary>
        /// 動作を実行する
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// 文字列で表現する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // List controls display an item through ToString, so an action placed in one shows its
            // command name.
            return DisplayString;
        }
    }
}
