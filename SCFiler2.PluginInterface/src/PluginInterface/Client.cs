/*
 * Base class for plugins: subclasses must supply Name and Execute, while version and the load and
 * close hooks have default bodies that may be overridden.
 */
namespace SCFiler2.PluginInterface
{
	public abstract class Client
	{
		protected Client() { }
		public virtual string version { get { return ""; } }
		public abstract string Name { get; }
		public abstract void Execute();
		public virtual void ActionOnApplicationLoad() { }
		public virtual void ActionOnApplicationClose() { }
	}
}
