/// <summary>
/// Two bike control options numbered from 1, so a default zero matches neither.
/// </summary>
public enum BikeControlMode 
{
	simple = 1,
	touch = 2
}
