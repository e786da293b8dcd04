/// <summary>
/// Gender values, with Unknown as 0, which is also the default for an unset field.
/// </summary>
public enum DCGender
{
	Unknown = 0,
	Male = 1,
	Female = 2
}
