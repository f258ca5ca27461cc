/// <summary>
/// Editor-only switches. In the editor, launching does not wait for cloud data unless this is set.
/// </summary>
public static class GameEditorSettings
{
	public static bool useCloudDataInEditor = false;
}
