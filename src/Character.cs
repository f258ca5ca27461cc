/// <summary>
/// A hero's data. The name is its identity, as kept in a party.
/// </summary>
[System.Serializable]
public class Character
{
	public string name;
	public float energy;
	public float superValue;
	public int shock;
	public int burn;
	public int cryo;
	public int acid;
	public int level = 1;
	public int hp;
	public int attack;
	public string super;

	public Character CloneCharacter()
	{
		return (Character)MemberwiseClone();
	}
}
