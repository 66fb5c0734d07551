/*
 * Base class for the application side that plugins call into, reached through the static Instance
 * property. Through it a plugin gets the view, item, event, user-settings and Migemo interfaces.
 */
namespace SCFiler2.PluginInterface
{
	using System;

	public abstract class Host
	{
		static Host instance = null;
		public static Host Instance
		{
			get
			{
				// Reading Instance before any assignment throws, so the host must set it before
				// plugins use it.
				if (Host.instance == null)
				{
					throw new Exception("アプリケーション内の状態不整合が発生しました");
				}
				return Host.instance;
			}
			// The value is not checked, so assigning null makes later reads throw again.
			set
			{
				Host.instance = value;
			}
		}
		protected Host() { }
		public abstract SCFiler2.ViewInterface.IViewInterfaces ViewInterfaces { get; }
		public abstract SCFiler2.ItemInterface.IItemInterfaces ItemInterfaces { get; }
		public abstract SCFiler2.EventInterface.IEventInterfaces EventInterfaces { get; }
		public abstract SCFiler2.SystemInterface.IUserSettings UserSettings { get; }

		public abstract SCFiler2.UtilityInterface.IMigemo MigemoInterface { get; }
	}
}
