/*
 * Holds the five external tool slots, one array entry per tool number, loaded from the
 * ExternalTool section when the single instance is created. Numbers 1 to 5 map to indexes 0 to 4.
 * Regist, Remove and GetItem change or read a slot in memory, and Save writes all five back.
 */
using System;
using SCFiler2.Util;

namespace SCFiler2
{
    /// <summary>
    /// 外部ツール1～5の管理（config.iniの[ExternalTool]に保存）
    /// </summary>
    public class ExternalToolManager
    {
        private static ExternalToolManager instance = new ExternalToolManager();
        public static ExternalToolManager Instance
        {
            get { return instance; }
        }

        private const string section = "ExternalTool";

        /// <summary>
        /// 番号1～5の外部ツール。空きはnull
        /// </summary>
        private ExternalTool[] tools = new ExternalTool[5];

        private ExternalToolManager()
        {
            // 設定は最初に使われた時に読み込む
            SettingFile file = SettingFile.Instance;
            for (int i = 1; i <= tools.Length; i++)
            {
                string title = file.Load(section, "Title" + i);
                // An empty title marks an empty slot, so its path and argument are not read.
                if (title != "")
                {
                    tools[i - 1] = new ExternalTool(i, title, file.Load(section, "Path" + i), file.Load(section, "Argument" + i));
                }
            }
        }

        /// <summary>
        /// 番号(1～5)の外部ツールを返す。未登録ならnull
        /// </summary>
        public ExternalTool GetItem(int index)
        {
            return tools[index - 1];
        }

        /// <summary>
        /// The tool's own Index picks the slot, replacing any tool already registered there.
        /// </summary>
        public void Regist(ExternalTool tool)
        {
            tools[tool.Index - 1] = tool;
        }

        public void Remove(int index)
        {
            tools[index - 1] = null;
        }

        /// <summary>
        /// Empty slots are saved as empty strings, which the constructor reads back as empty.
        /// </summary>
        public void Save()
        {
            SettingFile file = SettingFile.Instance;
            for (int i = 1; i <= tools.Length; i++)
            {
                ExternalTool tool = tools[i - 1];
                file.Save(section, "Title" + i, tool == null ? "" : tool.Title);
                file.Save(section, "Path" + i, tool == null ? "" : tool.Path);
                file.Save(section, "Argument" + i, tool == null ? "" : tool.Argument);
            }
        }
    }
}
