/// <summary>
/// Steering by buttons or wheel, numbered from 1, so zero names neither option.
/// </summary>
public enum SteeringMode 
{
	Buttons = 1,
	SteeringWheel = 2
}
