/// <summary>
/// Two driving styles numbered from 1; an unset zero value names neither style.
/// </summary>
public enum DriveMode
{
	simple = 1,
	drift = 2
}
