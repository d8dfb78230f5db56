/// <summary>
/// Four profile image size choices, named in lowercase: large, normal, small, square.
/// </summary>
public enum FacebookProfileImageSize{
	large,
	normal,
	small,
	square
}
