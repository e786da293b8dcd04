/// <summary>
/// Task categories numbered 1 to 6, so no member equals 0, the enum's default.
/// </summary>
public enum DCTaskType
{
	GuideLine = 1, 
	MainLine = 2, 
	BranchLine = 3, 
	Daily = 4, 
	Activity = 5, 
	Other = 6
}
