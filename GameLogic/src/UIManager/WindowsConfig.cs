/*
 * Carries window configuration as a settable array of arbitrary arguments.
 */
using GameLogic;

namespace UIManager
{
	public class WindowsConfig : IConfig
	{
		private object[] _args;

		public WindowsConfig(object[] objects)
		{
			_args = objects;
		}

		public object[] Args
		{
			get { return _args; }
			set { _args = value; }
		}
	}
}
