/// <summary>
/// Gender codes with Female 0, Male 1, Unknown 2, so default is Female.
/// </summary>
public enum GoogleGender { 
	
	Unknown = 2,
	
	Male = 1,
	
	Female = 0
}
