/*
 * Keeps two maps, one from key command strings to actions and one to plug-in clients. Load fills
 * them from config.ini and Save writes them back. A key event is turned into a command string and
 * looked up in either map, and a hit runs that action or plug-in. Registering first releases the
 * earlier key of the action or plug-in, so each has at most one key, and writing the map entry
 * replaces whatever held that key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SCFiler2.Operation;
using SCFiler2.Plugin;
using SCFiler2.PluginInterface;
using SCFiler2.Util;
using ActionID = SCFiler2.Operation.ActionManager.ActionID;

namespace SCFiler2
{
	/// <summary>
	/// キーの割り当て。キー文字列（例 "Ctrl+Shift+A"）ごとにアクションとプラグインを1つずつ持つ。
	/// 1つの機能には1つのキー。config.ini にアクションはActionIDの名前、プラグインはNameで保存する。
	/// </summary>
	public class KeyCommandManager
	{
		private const string actionSection = "ActionKeyCommand";
		private const string pluginSection = "PluginKeyCommand";

		private static KeyCommandManager instance = new KeyCommandManager();
		public static KeyCommandManager Instance
		{
			get { return instance; }
		}

		private Dictionary<string, ActionID> actionKeys = new Dictionary<string, ActionID>();
		private Dictionary<string, Client> pluginKeys = new Dictionary<string, Client>();

		private KeyCommandManager()
		{
		}

		/// <summary>
		/// プラグインの読み込み後に呼ぶ
		/// </summary>
		public void Load()
		{
			SettingFile file = SettingFile.Instance;
			// Both maps are cleared first, so calling Load again replaces every assignment instead
			// of adding to it.
			actionKeys.Clear();
			pluginKeys.Clear();
			foreach (ActionID id in Enum.GetValues(typeof(ActionID)))
			{
				string key = file.Load(actionSection, id.ToString());
				if (key != "")
				{
					// Actions are registered in enum order, so if two of them share a key in the
					// file, the later one keeps it.
					RegistAction(id, key);
				}
			}
			foreach (Client client in PluginManager.Instance.Plugins)
			{
				string key = file.Load(pluginSection, client.Name);
				if (key != "")
				{
					RegistPlugin(client, key);
				}
			}
		}

		/// <summary>
		/// A command without a key is written as "", so a released key stays released.
		/// </summary>
		public void Save()
		{
			SettingFile file = SettingFile.Instance;
			foreach (ActionID id in Enum.GetValues(typeof(ActionID)))
			{
				file.Save(actionSection, id.ToString(), GetAssignedKeyCommand(id));
			}
			foreach (Client client in PluginManager.Instance.Plugins)
			{
				file.Save(pluginSection, client.Name, GetAssignedKeyCommand(client));
			}
		}

		public bool ExecuteAction(bool ctrl, bool alt, bool shift, Keys key)
		{
			// A new Action object is made from the ActionID on each matching key press.
			Operation.Action action = GetAssignedAction(GetCommandString(ctrl, alt, shift, key));
			if (action == null)
			{
				return false;
			}
			action.Execute();
			return true;
		}

		public bool ExecutePlugin(bool ctrl, bool alt, bool shift, Keys key)
		{
			Client client = GetAssignedPlugin(GetCommandString(ctrl, alt, shift, key));
			if (client == null)
			{
				return false;
			}
			client.Execute();
			return true;
		}

		/// <summary>
		/// 修飾キーだけでは割り当てられない
		/// </summary>
		public bool IsValidCommand(bool ctrl, bool alt, bool shift, Keys key)
		{
			// The modifier flags are not used here; only no key or a bare Ctrl, Shift or Alt key
			// (Keys.Menu) is refused.
			return key != Keys.None && key != Keys.ControlKey && key != Keys.ShiftKey && key != Keys.Menu;
		}

		public string GetCommandString(bool ctrl, bool alt, bool shift, Keys key)
		{
			// Modifiers are always written in Ctrl, Alt, Shift order, so Ctrl and Shift with A
			// gives "Ctrl+Shift+A". Keys stored in config.ini must use the same order and Keys
			// names to match.
			return (ctrl ? "Ctrl+" : "") + (alt ? "Alt+" : "") + (shift ? "Shift+" : "") + key.ToString();
		}

		/// <summary>
		/// 割り当てがなければnull
		/// </summary>
		public Operation.Action GetAssignedAction(string command)
		{
			ActionID id;
			if (actionKeys.TryGetValue(command, out id))
			{
				return ActionManager.CreateAction(id);
			}
			return null;
		}

		/// <summary>
		/// 割り当てがなければnull
		/// </summary>
		public Client GetAssignedPlugin(string command)
		{
			Client client;
			// TryGetValue leaves client null when the command has no plug-in.
			pluginKeys.TryGetValue(command, out client);
			return client;
		}

		public void RegistAction(ActionID id, string command)
		{
			ReleaseAssignedKey(id);
			// The indexer replaces any other action on this command, so that action loses its key.
			actionKeys[command] = id;
		}

		public void RegistPlugin(Client client, string command)
		{
			ReleaseAssignedKey(client);
			pluginKeys[command] = client;
		}

		/// <summary>
		/// 割り当てがなければ""
		/// </summary>
		public string GetAssignedKeyCommand(ActionID id)
		{
			// A linear scan of the map; because RegistAction keeps at most one key per id, the
			// first match is the only one.
			foreach (KeyValuePair<string, ActionID> pair in actionKeys)
			{
				if (pair.Value == id)
				{
					return pair.Key;
				}
			}
			return "";
		}

		/// <summary>
		/// 割り当てがなければ""
		/// </summary>
		public string GetAssignedKeyCommand(Client client)
		{
			foreach (KeyValuePair<string, Client> pair in pluginKeys)
			{
				if (pair.Value == client)
				{
					return pair.Key;
				}
			}
			return "";
		}

		public void ReleaseAssignedKey(ActionID id)
		{
			// With no assignment the lookup gives "", and nothing is removed unless a command ""
			// has been registered.
			actionKeys.Remove(GetAssignedKeyCommand(id));
		}

		public void ReleaseAssignedKey(Client client)
		{
			pluginKeys.Remove(GetAssignedKeyCommand(client));
		}
	}
}
