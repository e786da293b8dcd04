/// <summary>
/// Account types numbered 0 to 15: anonymous, registered, named login sources, then ten generic
/// slots.
/// </summary>
public enum DCAccountType
{
	Anonymous = 0, 
	Registered = 1, 
	SianWeibo = 2, 
	QQ = 3, 
	TencentWeibo = 4, 
	ND91 = 5, 
	Type1 = 6, 
	Type2 = 7, 
	Type3 = 8,
	Type4 = 9, 
	Type5 = 10, 
	Type6 = 11, 
	Type7 = 12, 
	Type8 = 13, 
	Type9 = 14, 
	Type10 = 15
}
