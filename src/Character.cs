/// <summary>
/// A hero's data. The name is its identity, as kept in a party.
/// </summary>
[System.Serializable]
public class Character
{
	public string name;
	/// <summary>
	/// The super meter.
	/// </summary>
	public float energy;
	/// <summary>
	/// The strength of its super; elemental supers turn it into a whole status amount.
	/// </summary>
	public float superValue;
	public int shock;
	public int burn;
	public int cryo;
	public int acid;
	// Combat stats: the level, health, attack and the Attacks pool name of its super.
	public int level = 1;
	public int hp;
	public int attack;
	public string super;

	/// <summary>
	/// A member-wise copy, so every field is copied, those added later too.
	/// </summary>
	public Character CloneCharacter()
	{
		return (Character)MemberwiseClone();
	}
}
