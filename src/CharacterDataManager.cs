using System.Collections.Generic;

/// <summary>
/// The player's heroes. A new player has the three heroes of the starting party.
/// </summary>
[System.Serializable]
public class CharacterData
{
	public List<Character> heroes = new List<Character>
	{
		new Character { name = "Buddy" },
		new Character { name = "Chloe" },
		new Character { name = "Sparky" }
	};
}

public class CharacterDataManager : CloudDataManager<CharacterDataManager, CharacterData>
{
	public void LoadEntityData()
	{
		LoadFromCloud();
	}

	public List<Character> GetHeroes()
	{
		return data.heroes;
	}
}
