/// <summary>
/// Holds arguments as a settable, untyped object array with both getter and setter.
/// </summary>
public interface IConfig {
	object[] Args {get; set;}
}
