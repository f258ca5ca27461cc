public enum CloudDataState
{
	Offline,
	Downloading,
	Resolving,
	Done,
	Failed
}

public enum LoginType
{
	Device,
	KTPlay,
	GameService
}

/// <summary>
/// Only the type of PlayFabManager's loggedInState, which nothing assigns.
/// </summary>
public enum LoginState
{
}
