/// <summary>
/// A hero's data. The name is its identity, as kept in a party.
/// </summary>
[System.Serializable]
public class Character
{
	public string name;
}
